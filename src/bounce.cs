using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class bounce : MonoBehaviour
{
    public float bouncespeed;
    public bool itemBounceUp;
    public object i;
    public bounce()
    {
        bouncespeed = 0.002f;
        itemBounceUp = true;
    }

    public virtual void Start()
    {
        // The coroutine toggles direction every 0.2 s, so the object drifts up and down by about
        // the per-frame step times the frame count.
        StartCoroutine_Auto(itembounce());
    }

    public virtual void Update()
    {
        bool flag = true;
        if (itemBounceUp == flag)
        {
            // The step is per frame, not scaled by deltaTime, so bounce height depends on frame
            // rate.
            float num = transform.position.y + bouncespeed;
            Vector3 vector3 = transform.position;
            float fvec;
            vector3.y = fvec = num;
            Vector3 fpos;
            transform.position = fpos = vector3;
        }
        else if (!itemBounceUp)
        {
            float num = transform.position.y - bouncespeed;
            Vector3 vector2 = transform.position;
            float fvec;
            vector2.y = fvec = num;
            Vector3 fpos;
            transform.position = fpos = vector2;
        }
    }

    public virtual IEnumerator itembounce()
    {
        for (; ; )
        {
            yield return new WaitForSeconds(0.2f);
            itemBounceUp = false;
            yield return new WaitForSeconds(0.2f);
            itemBounceUp = true;
        }
    }

    public virtual void Main()
    {
    }
}
