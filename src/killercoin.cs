/*
 * When created beyond z 1050, schedules its own destruction after lifeTime (10 seconds); at or
 * below 1050 it stays.
 */
using System;
using UnityEngine;
[Serializable]
public class killercoin : MonoBehaviour
{
    public float lifeTime;
    public killercoin()
    {
        lifeTime = 10f;
    }

    public virtual void Awake()
    {
        if (!(gameObject.transform.position.z <= 1050))
            UnityEngine.Object.Destroy(gameObject, lifeTime);
    }

    public virtual void Main()
    {
    }
}
