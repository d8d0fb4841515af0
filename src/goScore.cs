/*
 * Shows UpdaterScript.score as plain text in a GUIText, rewriting it every frame so it follows
 * changes made elsewhere.
 */
using System;
using UnityEngine;
[Serializable]
public class goScore : MonoBehaviour
{
    public GUIText goscore;

    public virtual void Start()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual void Update()
    {
        goscore.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(UpdaterScript.score, String.Empty);
    }

    public virtual void Main()
    {
    }
}
