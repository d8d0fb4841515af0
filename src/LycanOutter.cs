/*
 * When the object named Rooster_msh enters this trigger while PONMenu.playing is true, plays one
 * randomly chosen attack animation on Fox, then disables its own collider so later entries are
 * ignored.
 */
using UnityEngine;

[System.Serializable]
public class LycanOutter : MonoBehaviour
{

    public GameObject Fox;
    public bool flag;

    // Use this for initialization
    void Start()
    {
        flag = true;
    }

    // Play a random attack animation of lycan once the player enters
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.name == "Rooster_msh" && PONMenu.playing && flag)
        {
            flag = false;
            // The integer Range excludes 100, so 0–49 picks Attack and 50–99 picks Attack2, an
            // even split.
            if (UnityEngine.Random.Range(0, 100) < 50)
                ((Animation)Fox.GetComponent(typeof(Animation))).Play("Attack");
            else
                ((Animation)Fox.GetComponent(typeof(Animation))).Play("Attack2");
            Debug.Log("anim");
            ((Collider)GetComponent(typeof(Collider))).enabled = false;
        }
    }

    void Main()
    {

    }
}
