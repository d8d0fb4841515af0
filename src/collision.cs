/*
 * Handles the end of a run and landing contacts. gameOver stores the run score, raises the saved
 * high score when beaten, and restores the forward speed before loading the GameOver scene.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class collision : MonoBehaviour
{
    public AudioClip deathSound;
    public virtual void Start()
    {
    }

    public virtual void goRun()
    {
        ((Animation) transform.GetComponent(typeof(Animation))).Play("Run");
    }

    /// <summary>
    /// Yields once per frame until delay seconds of game time have passed; it only waits if a
    /// caller runs it as a coroutine.
    /// </summary>
    public virtual IEnumerator MyWaitFunction(float delay)
    {
        float timer = Time.time + delay;
        while (Time.time < timer)
            yield return null;
    }

    public virtual void gameOver()
    {
        // The score is saved before it is reset below, since the reset would otherwise lose it.
        // GetInt returns 0 when "High_Score" was never stored, so any positive first score becomes
        // the high score.
        PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
        if (UpdaterScript.score > PlayerPrefs.GetInt("High_Score"))
            PlayerPrefs.SetInt("High_Score", UpdaterScript.score);
        UpdaterScript.score = 0;
        myFirstPersonController.forwardSpeed = myFirstPersonController.forwardSpeedBackup;
        Application.LoadLevel("GameOver");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log(
            Boo.Lang.Runtime.RuntimeServices.op_Addition(
                Boo.Lang.Runtime.RuntimeServices.op_Addition(
                    Boo.Lang.Runtime.RuntimeServices.op_Addition("TRIGGER ", gameObject.name), " with "),
                other.gameObject.name));
        // Only a trigger from "Player" ends the jump, whereas every solid collision below ends it
        // regardless of the other object.
        if (other.gameObject.name == "Player")
            GestureDetection.jumping = false;
    }

    public virtual void OnCollisionEnter(Collision theCollision)
    {
        Debug.Log(
            Boo.Lang.Runtime.RuntimeServices.op_Addition(
                Boo.Lang.Runtime.RuntimeServices.op_Addition(gameObject.name, " with "),
                theCollision.gameObject.name));
        GestureDetection.jumping = false;
    }

    public virtual void Main()
    {
    }
}
