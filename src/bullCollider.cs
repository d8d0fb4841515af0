/*
 * Gives the bull one of three random textures at start, then settles each trigger hit from an
 * object named "Spin" by checking whether the Rooster's animation is playing "attack". If the
 * rooster is attacking, the bull plays its hit reaction, a coroutine slides Outer away over 0.3
 * seconds, and a death sound plays. Otherwise the shared static flags on GestureDetection, PONMenu
 * and UpdaterScript are cleared and carSpeed is zeroed, ending the round. The rooster then plays
 * its death and the bull settles into fight idle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bullCollider : MonoBehaviour
{
    public Transform Rooster;

    public Transform Bull;

    public Transform Outer;

    public AudioClip BullDeath;

    public AudioClip RoosterDeath;

    public AudioClip BullAttack;

    public Texture mytex1;

    public Texture mytex2;

    public Texture mytex3;

    public int rand;

    public int i;

    public Renderer myrenderer;

    public virtual void Start()
    {
        rand = 0;
        // The integer Range excludes its maximum, so rand is 0 to 99; 0–32 gives texture 0 (33
        // values), 33–66 gives 1 (34 values) and 67–99 gives 2; for example, rand 66 lands in the
        // second bucket.
        rand = UnityEngine.Random.Range(0, 100);
        i = 0;
        if (rand < 33)
        {
            i = 0;
        }
        else if (rand <= 66)
        {
            i = 1;
        }
        else
        {
            i = 2;
        }
        // Assigning through Renderer.material gives this renderer its own material instance, so
        // the texture change does not spread to other objects sharing the material; myrenderer
        // must be set in the inspector.
        if (i == 0)
        {
            myrenderer.material.mainTexture = mytex1;
        }
        else if (i == 1)
        {
            myrenderer.material.mainTexture = mytex2;
        }
        else if (i == 2)
        {
            myrenderer.material.mainTexture = mytex3;
        }
    }

    /// <summary>
    /// Advances i by deltaTime/time each frame; with time 0.3 at 60 fps, each step is about 0.056,
    /// so the move takes about 18 frames, and Lerp clamps the final overshoot to exactly endPos.
    /// </summary>
    public System.Collections.IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0;
        float rate = 1f / time;
        while (i < 1f)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    public virtual void OnTriggerEnter(Collider HitObj)
    {
        if (HitObj.gameObject.name == "Spin")
        {
            // Whether the rooster is mid-attack at the moment of contact decides who loses.
            if (((Animation)Rooster.GetComponent(typeof(Animation))).IsPlaying("attack"))
            {
                ((Animation)GetComponent(typeof(Animation))).Play("Hit Front");
                // The slide starts from the bull's position rather than Outer's own, so Outer
                // jumps there first and then moves 3 units along x and 8 along z.
                StartCoroutine_Auto(MoveObject(Outer.transform, transform.position, new Vector3(transform.position.x + 3, transform.position.y, transform.position.z + 8), 0.3f));
                ((AudioSource)GetComponent(typeof(AudioSource))).volume = 1;
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(BullDeath);
            }
            else if (!((Animation)Rooster.GetComponent(typeof(Animation))).IsPlaying("attack"))
            {
                // These statics are shared with other scripts; clearing them and zeroing carSpeed
                // stops input and movement for the round.
                GestureDetection.jumping = false;
                PONMenu.playing = false;
                PONMenu.first = false;
                UpdaterScript.carSpeed = 0;
                ((Animation)GetComponent(typeof(Animation))).Stop();
                ((Animation)Rooster.GetComponent(typeof(Animation))).Play("death");
                ((Animation)GetComponent(typeof(Animation))).CrossFade("Fight Idle");
                ((Animation)GetComponent(typeof(Animation))).PlayQueued("Fight Idle");
                ((AudioSource)GetComponent(typeof(AudioSource))).volume = 1;
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(RoosterDeath);
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(BullAttack);
            }
        }
    }

    public virtual void Main()
    {
    }
}
