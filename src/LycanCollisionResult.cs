using UnityEngine;
using System.Collections;

[System.Serializable]
public class LycanCollisionResult : MonoBehaviour
{

    public AudioClip manSound;
    public AudioClip kickSound;
    public AudioClip monstercry;
    public GameObject Rooster;
    public GameObject FoxContainer;
    /// <summary>
    /// Static, so one flag is shared by every instance, and each instance's Start resets it to
    /// false.
    /// </summary>
    [System.NonSerialized]
    public static bool killed;

    // Use this for initialization
    void Start()
    {
        killed = false;
    }

    //dynamic objects
    IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        var i = 0.0f;
        // rate = 1/time, so i reaches 1 after about time seconds. At 0.3 s and 60 fps that is
        // about 18 frames. Lerp clamps i to [0,1], so an overshooting last step still lands
        // exactly on endPos.
        var rate = 1.0f / time;
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    /// <summary>
    /// Reacts only to "Spin" while a run is in progress.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
 
        // if game object name is spin & player is playing

        if (other.gameObject.name == "Spin" && PONMenu.playing)
        {
            // The own collider is turned off next, so this hit is handled once, whichever branch
            // runs.
            Debug.Log("Touch ");
            // disable own collider
            ((Collider)GetComponent(typeof(Collider))).enabled = false;

            // if powerup was activated
            if (((Animation)Rooster.GetComponent(typeof(Animation))).IsPlaying("attack"))
            {
                ((AudioSource)GetComponent(typeof(AudioSource))).volume = 1;
                // Play roar
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(monstercry);
                killed = true;
                // FoxContainer, not this object, is moved. It starts at this object's position and
                // ends 3 to the left and 15 ahead, over 0.3 s.
                Debug.Log("Howling1 ");
                // Play death
                ((Animation)gameObject.GetComponent(typeof(Animation))).Play("Death");
                // Move game object outwards (away from track
                StartCoroutine(MoveObject(FoxContainer.transform, this.transform.position, new Vector3(this.transform.position.x - 3, this.transform.position.y, this.transform.position.z + 15), 0.3f));
                // again if powerup was not actived
            }
            else if (!((Animation)Rooster.GetComponent(typeof(Animation))).IsPlaying("attack"))
            {
                // Set vBolume to 1 for audio
                ((AudioSource)GetComponent(typeof(AudioSource))).volume = 1;
                // play kick sound
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(kickSound);
                // act normal and attack player
                ((Animation)gameObject.GetComponent(typeof(Animation))).Play("Attack2");
                Debug.Log("anim");
                // Play roosters cry when dying
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(manSound);
                // stop jumping
                GestureDetection.jumping = false;
                // stop playing and stop game
                PONMenu.playing = false;
                PONMenu.first = false;
                // allow roster to play death animation
                ((Animation)Rooster.GetComponent(typeof(Animation))).CrossFade("death", 0);
                // A zero car speed halts the scene along with the ended run.
                UpdaterScript.carSpeed = 0;
                // cross fade to idle animation over 0.8 seconds
                ((Animation)GetComponent(typeof(Animation))).CrossFade("Idle", 0.8f);
            }
        }
    }


    void Main()
    {

    }
}
