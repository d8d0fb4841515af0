/*
 * Removes an object whose x is below 5 when PONMenu.clearing or pause1.clearing is set, or during
 * play once iRadar's z exceeds its own z by more than 15.
 */
using System;
using UnityEngine;
[Serializable]
public class killeragent : MonoBehaviour
{
    public float lifeTime;
    public GameObject iRadar;
    public killeragent()
    {
        lifeTime = 6f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (PONMenu.clearing)
            if (!(gameObject.transform.position.x >= 5.0f))
                UnityEngine.Object.Destroy(gameObject);
        if (pause1.clearing)
            if (!(gameObject.transform.position.x >= 5.0f))
                UnityEngine.Object.Destroy(gameObject);
        // Objects at x 5 or more are never destroyed by this component.
        if (!(gameObject.transform.position.x >= 5.0f))
            if (PONMenu.playing)
                if (!(iRadar.gameObject.transform.position.z <= gameObject.transform.position.z + 15))
                    UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
