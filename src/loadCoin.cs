/*
 * Shows the saved total coin count, or 0 when none is stored, at start.
 */
using UnityEngine;

[System.Serializable]
public class loadCoin : MonoBehaviour {
	public GUIText totalcoin;
	public virtual void  Start (){
		totalcoin.text=PlayerPrefs.GetInt("Total_Coin",0)+"";
	}
	
	public virtual void  Update (){
		
	}
}
