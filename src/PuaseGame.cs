/*
 * A MonoBehaviour whose Start, Update and Main methods all have empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class PuaseGame : MonoBehaviour
{
    public virtual void Start() { }
    public virtual void Update() { }
    public void Main() { }
}
