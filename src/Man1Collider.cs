using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// Logic for man & player collision
[System.Serializable]
public class Man1Collider : MonoBehaviour
{

    public Transform Rooster;
    public Transform PFBVehicle;
    public Transform Outer;
    public AudioClip ManDeath;
    public AudioClip RoosterDeath;
    public AudioClip ManAttack;
    /// <summary>
    /// Per instance, and never reset here. It gates only the losing branch.
    /// </summary>
    public bool killed;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Same timing as in the other collision scripts: i grows by deltaTime/time and Lerp clamps at
    /// endPos.
    /// </summary>
    IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        var i = 0.0f;
        var rate = 1.0f / time;
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    /// <summary>
    /// There is no playing check and the collider stays enabled, so the power-up branch runs on
    /// every Spin entry.
    /// </summary>
    void OnTriggerEnter(Collider HitObj)
    {
        // if player & man collider collide with one another
        if (HitObj.gameObject.name == "Spin")
            // and if players attack power up is enabled
            if (((Animation)Rooster.GetComponent(typeof(Animation))).IsPlaying("attack"))
            {
                // move the man off the track and play death sound 
                ((Animation)PFBVehicle.GetComponent(typeof(Animation))).Play("Man1");
                // Outer is moved to the right (x + 3) and 15 ahead over 0.3 s, starting from this
                // object's position.
                StartCoroutine(MoveObject(Outer.transform, this.transform.position, new Vector3(this.transform.position.x + 3, this.transform.position.y, this.transform.position.z + 15), 0.3f));
                ((AudioSource)GetComponent(typeof(AudioSource))).volume = 1;
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(ManDeath);
                // if the powerup is not enabled
            }
            else if (!((Animation)Rooster.GetComponent(typeof(Animation))).IsPlaying("attack") && !killed)
            {
                // set man killed to true & stop player from jumping
                killed = true;
                GestureDetection.jumping = false;
                //Set playing to false and stop the game
                PONMenu.playing = false;
                PONMenu.first = false;
                // This object's animations are stopped, then Lumbering fades in and Idle is queued
                // to start when it ends. Both clips use PlayOneShot, so the two sounds overlap.
                UpdaterScript.carSpeed = 0;
                // Play rooster death, then lumbering and idle animations
                ((Animation)GetComponent(typeof(Animation))).Stop();
                ((Animation)Rooster.GetComponent(typeof(Animation))).Play("death");
                ((Animation)GetComponent(typeof(Animation))).CrossFade("Lumbering");
                ((Animation)GetComponent(typeof(Animation))).PlayQueued("Idle");
                ((AudioSource)GetComponent(typeof(AudioSource))).volume = 1;
                // Play rooster death cry
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(RoosterDeath);
                // play audio for attack
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(ManAttack);
            }
    }

    void Main()
    {

    }
}
