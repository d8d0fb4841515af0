/*
 * On Android only, holding Escape loads the "Menu" scene; other platforms ignore the key.
 */
using System;
using UnityEngine;
[Serializable]
public class backToMenu : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                Application.LoadLevel("Menu");
            }
        }
    }

    public virtual void Main()
    {
    }
}
