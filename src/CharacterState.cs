/*
 * Serializable enumeration of five character states: idle, walking, trotting, running, jumping.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public enum CharacterState
{
    Idle,
    Walking,
    Trotting,
    Running,
    Jumping,
}
