/*
 * Plays the Lion object's "Attack" animation the first time a trigger from an object named
 * "Rooster_msh" arrives while PONMenu.playing is true. After that it disables its own collider and
 * the flag, so the attack cannot repeat.
 */
using System;
using UnityEngine;
[Serializable]
public class WarrierCollider : MonoBehaviour
{
    public AudioClip crySound;
    public AudioClip hitSound;
    public GameObject Lion;
    public bool flag;

    public virtual void Start()
    {
        flag = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log(
            Boo.Lang.Runtime.RuntimeServices.op_Addition(
                Boo.Lang.Runtime.RuntimeServices.op_Addition(
                    Boo.Lang.Runtime.RuntimeServices.op_Addition("TRIGGER ", gameObject.name), " with "),
                other.gameObject.name));
        // flag starts true in Start and is cleared here; together with disabling the collider,
        // this makes the match fire at most once.
        if (other.gameObject.name == "Rooster_msh" && PONMenu.playing && flag)
        {
            flag = false;
            ((Animation) Lion.GetComponent(typeof(Animation))).Play("Attack");
            Debug.Log("anim");
            ((Collider) GetComponent(typeof(Collider))).enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
