/*
 * Picks one of four textures at random when the object starts and applies it to the Renderer on
 * the same GameObject. This varies the look of otherwise identical objects.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class housetexture : MonoBehaviour
{
    public Texture mytex1;

    public Texture mytex2;

    public Texture mytex3;

    public Texture mytex4;

    public int rand;

    public int i;

    public virtual void Start()
    {
        rand = 0;
        // rand is 0 to 99, so the buckets hold 25 values (0–24), 26 values (25–50), 25 values
        // (51–75) and 24 values (76–99); for example, rand 50 gives i = 1.
        rand = UnityEngine.Random.Range(0, 100);
        i = 0;
        if (rand < 25)
        {
            i = 0;
        }
        else if (rand <= 50)
        {
            i = 1;
        }
        else if (rand <= 75)
        {
            i = 2;
        }
        else
        {
            i = 3;
        }
        // Each branch fetches the Renderer afresh, so one must exist on this GameObject.
        if (i == 0)
        {
            ((Renderer)GetComponent(typeof(Renderer))).material.mainTexture = mytex1;
        }
        else if (i == 1)
        {
            ((Renderer)GetComponent(typeof(Renderer))).material.mainTexture = mytex2;
        }
        else if (i == 2)
        {
            ((Renderer)GetComponent(typeof(Renderer))).material.mainTexture = mytex3;
        }
        else if (i == 3)
        {
            ((Renderer)GetComponent(typeof(Renderer))).material.mainTexture = mytex4;
        }
    }

    public virtual void Main()
    {
    }
}
