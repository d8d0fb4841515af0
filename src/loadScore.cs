/*
 * Shows the saved high score, or 0 when none is stored, at start.
 */
using UnityEngine;

[System.Serializable]
public class loadScore : MonoBehaviour {
	public GUIText guiscore;
	public virtual void  Start (){
		guiscore.text=PlayerPrefs.GetInt("High_Score",0)+"";
	}
	
	public virtual void  Update (){
		
	}
}
