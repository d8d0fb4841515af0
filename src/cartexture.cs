/*
 * Gives each car a random one of four textures when it starts, so clones of one prefab look
 * different.
 */
using System;
using UnityEngine;
[Serializable]
public class cartexture : MonoBehaviour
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
        rand = UnityEngine.Random.Range(0, 100);
        i = 0;
        // rand is 0 to 99: under 25 picks mytex1 (25 percent), 25 to 50 mytex2 (26 percent), 51 to
        // 75 mytex3 (25 percent), and 76 to 99 mytex4 (24 percent).
        if (rand < 25)
            i = 0;
        else
            i = rand <= 50 ? 1 : (rand <= 75 ? 2 : 3);

        if (i == 0)
            ((Renderer) GetComponent(typeof(Renderer))).material.mainTexture = mytex1;
        else if (i == 1)
            ((Renderer) GetComponent(typeof(Renderer))).material.mainTexture = mytex2;
        else if (i == 2)
            ((Renderer) GetComponent(typeof(Renderer))).material.mainTexture = mytex3;
        else if (i == 3)
            ((Renderer) GetComponent(typeof(Renderer))).material.mainTexture = mytex4;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
