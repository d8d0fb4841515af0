/*
 * Serializable enumeration naming the three coordinate axes X, Y and Z.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z,
}
