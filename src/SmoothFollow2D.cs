/*
 * Eases this object toward the target in x and y each frame with Mathf.SmoothDamp, leaving z
 * unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private Transform thisTransform;
    private Vector2 velocity;
    public SmoothFollow2D() => smoothTime = 0.3f;
    public virtual void Start() => thisTransform = transform;
    public virtual void Update()
    {
        // Each axis keeps its own velocity component between frames through ref.
        var newX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
        var position = thisTransform.position;
        position.x = newX;
        thisTransform.position = position;
        // x is written back before y is read, so the y step sees the updated position.
        var newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
        position = thisTransform.position;
        position.y = newY;
        thisTransform.position = position;
    }
    public void Main() { }
}
