/*
 * Removes objects with z above 0 when either clearing flag is set, or once prince has moved more
 * than 10 units past them in z.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class killerbridge : MonoBehaviour
{
    public float lifeTime;
    public GameObject prince;
    public killerbridge()
    {
        lifeTime = 10f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (PONMenu.clearing)
            if (!(gameObject.transform.position.z <= 0))
                UnityEngine.Object.Destroy(gameObject);
        if (pause1.clearing)
            if (!(gameObject.transform.position.z <= 0))
                UnityEngine.Object.Destroy(gameObject);
        // For example, at z 100 the object is destroyed and its name logged when prince passes z
        // 110; objects at z 0 or below are kept.
        if (!(gameObject.transform.position.z <= 0f))
            if (!(gameObject.transform.position.z + 10 >= prince.gameObject.transform.position.z))
            {
                Debug.Log(RuntimeServices.op_Addition("KILLING ", gameObject.name));
                UnityEngine.Object.Destroy(gameObject);
            }
    }

    public virtual void Main()
    {
    }
}
