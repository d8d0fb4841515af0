/*
 * Spins the object at 120 degrees per second about y, scaled by frame time, but only while its z
 * is above 0.
 */
using System;
using UnityEngine;
[Serializable]
public class coinrotation : MonoBehaviour
{
    public float rotSpeed;
    public virtual void Start()
    {
        rotSpeed = 120;
    }

    public virtual void Update()
    {
        if (!(transform.position.z <= 0))
            transform.Rotate(0, rotSpeed * Time.deltaTime, 0);
    }

    public virtual void Main()
    {
    }
}
