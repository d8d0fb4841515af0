/*
 * On click, saves the finished run's score and coins to PlayerPrefs, then resets the player,
 * speeds and counters for a new run. It also raises the static Replay and Clearing flags and sets
 * PONMenu's flags to playing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ReplayButton : MonoBehaviour
{
    public Transform Player;
    public Text thisscore;
    public Text thiscoin;
    public Transform Eric;
    [NonSerialized] public static bool Clearing;
    [NonSerialized] public static bool Replay;
    public virtual void Start() => Clearing = false;
    public virtual void OnClick()
    {
        Replay = true;
        PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
        PlayerPrefs.SetInt("This_Coin_Score", UpdaterScript.coincount);
        // Coins accumulate across runs, and a missing key counts as 0.
        PlayerPrefs.SetInt("Total_Coin", PlayerPrefs.GetInt("Total_Coin", 0) + UpdaterScript.coincount);
        // The high score is replaced only when strictly beaten: a score of 120 against a stored
        // 100 stores 120.
        if (UpdaterScript.score > PlayerPrefs.GetInt("High_Score", 0))
            PlayerPrefs.SetInt("High_Score", UpdaterScript.score);
        // The player returns to x 0, z 0 but takes its y from this button's transform.
        Player.transform.position = new Vector3(0, transform.position.y, 0f);
        myFirstPersonController.forwardSpeed = myFirstPersonController.forwardSpeedBackup;
        UpdaterScript.carSpeed = 5;
        // The reset must follow the PlayerPrefs writes above, or zeros would be saved.
        UpdaterScript.score = 0;
        UpdaterScript.coincount = 0;
        thisscore.text = RuntimeServices.op_Addition(0, string.Empty);
        thiscoin.text = RuntimeServices.op_Addition(0, string.Empty);
        Clearing = true;
        PONMenu.first = true;
        PONMenu.playing = true;
        PONMenu.home = false;
        PONMenu.clearing = true;
        if (Eric == null)
            Debug.Log("Uh Oh, there is no Radar GO");
        else
            Eric.transform.GetComponent<Animation>().CrossFade("run", 0f);
        // Both flags were just set true, so every click moves the player one frame's step forward
        // at the restored speed.
        if (PONMenu.first && PONMenu.playing)
            Player.transform.Translate(Vector3.forward * Time.deltaTime * myFirstPersonController.forwardSpeed);
    }
    public void Main() { }
}
