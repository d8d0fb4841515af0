/*
 * Provides two coroutines that move a transform in a straight line from a start to an end position
 * over a given number of seconds.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class eric : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        // Interpolate over the time.
        float i = 0;
        // With time 0.5, rate is 2; at 60 frames per second each step adds about 0.033, so the
        // move takes about 30 frames. Vector3.Lerp clamps t at 1, so the last step lands exactly
        // on endPos.
        float rate = 1f / time;
        while (i < 1)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        // Interpolate over the time.
        float i = 0;
        float rate = 1f / time;
        // Same stepping as jumpObject: i grows by frame time × rate until it reaches 1, and the
        // position is set each frame.
        while (i < 1)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    public virtual void Update()
    {
        if (!((Animation) GetComponent(typeof(Animation))).isPlaying)
        {
        }
    }

    public virtual void Main()
    {
    }
}
