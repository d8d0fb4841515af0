/*
 * Collects a coin when an object named "Spin" enters its trigger. It plays the tick sound at
 * volume 0.6, adds one to UpdaterScript.coincount, refreshes the label and hides the coin.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;
[Serializable]
public class coinpick : MonoBehaviour
{
    public Text coinscore;
    public AudioClip ticSound;
    public bool once;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Spin")
        {
            // The renderer is only disabled, so the object and its trigger remain; once stops a
            // later touch from counting the same coin again.
            if (!once)
            {
                once = true;
                ((AudioSource) GetComponent(typeof(AudioSource))).volume = 0.6f;
                ((AudioSource) GetComponent(typeof(AudioSource))).PlayOneShot(ticSound);
                UpdaterScript.coincount = UpdaterScript.coincount + 1;
                coinscore.text = RuntimeServices.op_Addition("Coin:", UpdaterScript.coincount);
                ((Renderer) gameObject.GetComponent(typeof(Renderer))).enabled = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
