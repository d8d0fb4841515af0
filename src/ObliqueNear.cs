/*
 * A MonoBehaviour with no fields, only a Main method with an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class ObliqueNear : MonoBehaviour
{
    public void Main() { }
}
