/*
 * Quits the application when Escape is pressed, but only while PONMenu.home is true and
 * PONMenu.first is false.
 */
using System;
using UnityEngine;
[Serializable]
public class backButton : MonoBehaviour
{
    public string playerName;
    public backButton()
    {
        playerName = "currentActivity";
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so one press gives one quit
        // attempt.
        if (Input.GetKeyDown(KeyCode.Escape))
            if (PONMenu.home)
                if (!PONMenu.first)
                {
                    Debug.Log("Quit");
                    Application.Quit();
                }
    }

    public virtual void Main()
    {
    }
}
