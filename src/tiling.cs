/*
 * Sets the material's texture tiling from the object's world scale; an x scale of 30 gives 30 ×
 * 0.667 ≈ 20 repeats.
 */
using UnityEngine;

[System.Serializable]
public class tiling : MonoBehaviour {
	public float ScaleToTiles;
	
	public  tiling (){
		ScaleToTiles=0.667f;
	}
	
	public virtual void  Start (){
		(transform.GetComponent(typeof(Renderer)) as Renderer).material.mainTextureScale = new Vector3(transform.lossyScale.x * ScaleToTiles, transform.lossyScale.z * ScaleToTiles);
	}
	
	
	
}
