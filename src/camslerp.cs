/*
 * Holds from and to transforms and a default speed of 0.01; its Update tests PONMenu.playing, but
 * that branch performs no action.
 */
using System;
using UnityEngine;
[Serializable]
public class camslerp : MonoBehaviour
{
    public Transform from;
    public Transform to;
    public float speed;
    public object first;
    public camslerp()
    {
        speed = 0.01f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (PONMenu.playing)
        {
        }
    }

    public virtual void Main()
    {
    }
}
