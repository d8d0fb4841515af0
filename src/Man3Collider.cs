/*
 * Behaves the same as Man2Collider but plays "Man3Death" on PFBVehicle. While the Rooster's
 * "attack" plays, a Spin contact kills the man and slides Outer away. Otherwise the first contact
 * kills the rooster and stops play through shared static flags.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Man3Collider : MonoBehaviour
{
    public Transform Rooster;
    public Transform PFBVehicle;
    public Transform Outer;
    public AudioClip ManDeath;
    public AudioClip RoosterDeath;
    public AudioClip ManAttack;
    public bool killed;
    public virtual void Start() { }
    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0f;
        float rate = 1f / time;
        while (i < 1f)
        {
            // With time 0.3, rate is about 3.33. If time is 0, rate is infinite, so the first step
            // jumps to endPos because Lerp clamps.
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }
    public virtual void OnTriggerEnter(Collider HitObj)
    {
        if (HitObj.gameObject.name == "Spin")
        {
            if (Rooster.GetComponent<Animation>().IsPlaying("attack"))
            {
                PFBVehicle.GetComponent<Animation>().Play("Man3Death");
                // Outer moves to this object's position shifted by -3 in x and +15 in z over 0.3
                // seconds.
                StartCoroutine(MoveObject(Outer.transform, transform.position, new Vector3(transform.position.x - 3, transform.position.y, transform.position.z + 15), 0.3f));
                GetComponent<AudioSource>().volume = 1;
                GetComponent<AudioSource>().PlayOneShot(ManDeath);
            }
            else if (!(Rooster.GetComponent<Animation>().IsPlaying("attack")) && !killed)
            {
                // killed is read only on this branch, so the rooster-death sequence runs at most
                // once per component.
                killed = true;
                GestureDetection.jumping = false;
                PONMenu.playing = false;
                PONMenu.first = false;
                UpdaterScript.carSpeed = 0;
                // Stop clears running clips before the crossfade to Lumbering, and Idle is queued
                // after it.
                GetComponent<Animation>().Stop();
                Rooster.GetComponent<Animation>().Play("death");
                GetComponent<Animation>().CrossFade("Lumbering");
                GetComponent<Animation>().PlayQueued("Idle");
                GetComponent<AudioSource>().volume = 1;
                GetComponent<AudioSource>().PlayOneShot(RoosterDeath);
                GetComponent<AudioSource>().PlayOneShot(ManAttack);
            }
        }
    }
    public void Main() { }
}
