/*
 * Destroys spawned "(Clone)" copies on replay or return home, leaving the scene originals.
 */
using UnityEngine;

[System.Serializable]
public class killobstacles : MonoBehaviour {
	public virtual void  Update (){
		if (ReplayButton.Replay || PONMenu.home)
			if (gameObject.name.EndsWith("(Clone)"))Destroy(gameObject);
	}
}
