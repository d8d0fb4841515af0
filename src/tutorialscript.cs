/*
 * Each frame, checks whether me has finished its "tutorial" animation; once it has, hides me. If
 * me is the object named "t1", it then shows t2 and starts t2's tutorial clip, chaining the two
 * screens in sequence.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class tutorialscript : MonoBehaviour
{
    public GUITexture me;

    public GUITexture t2;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!((Animation)me.gameObject.transform.GetComponent(typeof(Animation))).IsPlaying("tutorial"))
        {
            me.gameObject.active = false;
            // Only "t1" hands off to t2; any other name is simply hidden.
            if (me.gameObject.transform.name == "t1")
            {
                t2.gameObject.active = true;
                ((Animation)t2.GetComponent(typeof(Animation))).Play("tutorial");
            }
        }
    }

    public virtual void Main()
    {
    }
}
