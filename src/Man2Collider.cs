/*
 * Handles trigger contact with an object named "Spin" in one of two ways, depending on whether the
 * Rooster's "attack" animation is playing. If it is, the man dies: PFBVehicle plays "Man2Death"
 * and the MoveObject coroutine slides Outer away. If not, the rooster dies once, and static state
 * in GestureDetection, PONMenu and UpdaterScript is set to stop the run.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Man2Collider : MonoBehaviour
{
    public Transform Rooster;
    public Transform PFBVehicle;
    public Transform Outer;
    public AudioClip ManDeath;
    public AudioClip RoosterDeath;
    public AudioClip ManAttack;
    public bool killed;
    public virtual void Start() { }
    /// <summary>
    /// Each frame, i grows by deltaTime/time. With time 0.3 at 60 fps, i rises about 0.056 per
    /// frame, so the move takes roughly 18 frames. Vector3.Lerp clamps i, so the last step lands
    /// exactly on endPos.
    /// </summary>
    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0f;
        float rate = 1f/time;
        while ((i < 1f))
        {
            i += (Time.deltaTime * rate);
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
                PFBVehicle.GetComponent<Animation>().Play("Man2Death");
                // The end point is 3 units lower in x and 15 higher in z than this object, with y
                // unchanged.
                StartCoroutine(MoveObject(Outer.transform, gameObject.transform.position, new Vector3((gameObject.transform.position.x - 3), gameObject.transform.position.y, (gameObject.transform.position.z + 15)), 0.3f));
                GetComponent<AudioSource>().volume = 1;
                GetComponent<AudioSource>().PlayOneShot(ManDeath);
            }
            else
            {
                if (!(Rooster.GetComponent<Animation>().IsPlaying("attack")) && !(killed))
                {
                    // This branch checks killed, and setting it here makes later Spin contacts
                    // skip the game-over work.
                    killed = true;
                    GestureDetection.jumping = false;
                    PONMenu.playing = false;
                    PONMenu.first = false;
                    UpdaterScript.carSpeed = 0;
                    GetComponent<Animation>().Stop();
                    Rooster.GetComponent<Animation>().Play("death");
                    // PlayQueued starts Idle only after the Lumbering crossfade finishes.
                    GetComponent<Animation>().CrossFade("Lumbering");
                    GetComponent<Animation>().PlayQueued("Idle");
                    GetComponent<AudioSource>().volume = 1;
                    GetComponent<AudioSource>().PlayOneShot(RoosterDeath);
                    // Both clips play as one-shots on the same source, so they overlap.
                    GetComponent<AudioSource>().PlayOneShot(ManAttack);
                }
            }
        }
    }
    public void Main() { }
}
