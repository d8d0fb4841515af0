/*
 * Lays down the next terrain tile ahead when "rooster" enters this trigger while PONMenu.playing
 * is true, and can narrow the camera's field of view.
 */
using System;
using UnityEngine;
[Serializable]
public class infiniteterrain : MonoBehaviour
{
    public Transform terrain;
    public Transform terrain1;
    public Transform terrain2;
    public Transform terrain3;
    public Transform terrain4;
    public Transform terrain5;
    public float extra;
    public int item;
    public int height;
    public Camera cam;
    public int i;
    public Transform Rain;
    public virtual void changecam(int angle)
    {
        i = 0;
        // The loop finishes within one call, so only the final value shows: angle 10 leaves
        // fieldOfView at 41. An angle of 0 or less leaves it unchanged.
        for (; i < angle; i++)
            cam.fieldOfView = 50 - i;
    }

    public virtual void Start()
    {
        height = 0;
    }


    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.name == "rooster" && PONMenu.playing)
        {
            terrain = terrain1;
            // The tile snaps to the next multiple of 250 in z: at z = 612, extra is 112 and the
            // tile goes to 750, with x fixed at -250.
            extra = transform.position.z % 250;
            Transform instance =
                (Transform) UnityEngine.Object.Instantiate(terrain, new Vector3(-250, height,
                    transform.position.z + 250 - extra), Quaternion.identity);
            instance.gameObject.active = true;
        }
    }

    public virtual void Main()
    {
    }
}
