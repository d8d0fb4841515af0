/*
 * Polls each frame how far the level "first" has streamed, showing the percentage until streaming
 * completes and then loading that level.
 */
using UnityEngine;

[System.Serializable]
public class loadingScript : MonoBehaviour {
	public float percentageLoaded ;
	public TextMesh loadingUI;
	
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Only exact equality with 1 loads the level; until then progress shows as a percentage,
		// so 0.42 becomes 42.
		if (Application.GetStreamProgressForLevel("first") == 1){
			Debug.Log(Application.GetStreamProgressForLevel("first").ToString());
			Application.LoadLevel("first");
		}
		
		else {
			percentageLoaded = Application.GetStreamProgressForLevel("first") * 100;
			Debug.Log(percentageLoaded.ToString());
			loadingUI.text = percentageLoaded.ToString();
		}
	}
}
