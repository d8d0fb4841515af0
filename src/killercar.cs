/*
 * Removes objects with x below 5 when any of four flags is set (PONMenu.clearing,
 * ReplayButton.Clearing, PONMenu.backhomeswitch, PONMenu.home), or once iRadar is more than 10
 * units ahead in z.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class killercar : MonoBehaviour
{
    public float lifeTime;
    public GameObject iRadar;

    public killercar()
    {
        lifeTime = 10f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (PONMenu.clearing)
            if (!(gameObject.transform.position.x >= 5.0f))
                UnityEngine.Object.Destroy(gameObject);
        // Only the replay case logs. Several conditions can call Destroy in the same frame, and
        // Unity carries out the destruction after the frame's update.
        if (ReplayButton.Clearing)
            if (!(gameObject.transform.position.x >= 5.0f))
            {
                Debug.Log(RuntimeServices.op_Addition("replay", ReplayButton.Clearing));
                UnityEngine.Object.Destroy(gameObject);
            }

        if (PONMenu.backhomeswitch)
            if (!(gameObject.transform.position.x >= 5.0f))
                UnityEngine.Object.Destroy(gameObject);
        if (PONMenu.home)
            if (!(gameObject.transform.position.x >= 5.0f))
                UnityEngine.Object.Destroy(gameObject);
        if (!(gameObject.transform.position.x >= 5.0f))
            if (!(gameObject.transform.position.z + 10 >= iRadar.gameObject.transform.position.z))
                UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
