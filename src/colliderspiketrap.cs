/*
 * When an object named "Spin" enters the trigger while PONMenu.playing is true, plays the trap's
 * "Up Down" animation and both sounds, then clears the shared game flags. It also fades iRadar
 * into its death clip. Because playing is cleared here, later entries do nothing until it becomes
 * true again.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class colliderspiketrap : MonoBehaviour
{
    public AudioClip crySound;

    public AudioClip hitSound;

    public GameObject iRadar;

    public GameObject trap;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // The name check limits the trap to the player object.
        if (other.gameObject.name == "Spin" && PONMenu.playing)
        {
            ((Animation)trap.GetComponent(typeof(Animation))).Play("Up Down");
            ((AudioSource)GetComponent(typeof(AudioSource))).volume = 1;
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(hitSound);
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(crySound);
            GestureDetection.jumping = false;
            PONMenu.playing = false;
            PONMenu.first = false;
            // iRadar is optional; without it, only the trap reacts.
            if (iRadar != null)
            {
                ((Animation)iRadar.GetComponent(typeof(Animation))).CrossFade("death", 0.2f);
            }
        }
    }

    public virtual void Main()
    {
    }
}
