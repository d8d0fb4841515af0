/*
 * Bobs an object up and down: a coroutine flips the direction every 0.2 seconds, and Update moves
 * y by bouncespeed each frame.
 */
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
        // The coroutine loops forever; it stops only when this component or its object goes away.
        StartCoroutine_Auto(itembounce());
    }

    public virtual void Update()
    {
        // Movement is per frame, so the height of each swing depends on frame rate: at 60 frames
        // per second, about 12 frames × 0.002 gives 0.024 units.
        if (itemBounceUp)
        {
            Vector3 position = transform.position;
            position.y += bouncespeed;
            transform.position = position;
        }
        else if (!itemBounceUp)
        {
            Vector3 position = transform.position;
            position.y -= bouncespeed;
            transform.position = position;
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
