/*
 * Shows UpdaterScript.coincount as plain text in a GUIText, rewriting it every frame so it follows
 * changes made elsewhere.
 */
using System;
using UnityEngine;
[Serializable]
public class goCoin : MonoBehaviour
{
    public GUIText gocoin;

    public virtual void Start()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual void Update()
    {
        gocoin.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(UpdaterScript.coincount, String.Empty);
    }

    public virtual void Main()
    {
    }
}
