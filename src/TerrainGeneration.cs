/*
 * Spawns a copy of terrain1 further along z each time the object named "Spin" enters this trigger
 * during play, chaining terrain pieces ahead of the runner.
 */
using UnityEngine;

[System.Serializable]
public class TerrainGeneration : MonoBehaviour {
	public Transform terrain1;
	
	public float TerrainLength;
	public float TerrainOffset;
	
	public virtual void  Start (){
		TerrainLength=1000.0f;
		TerrainOffset = 7.0f;
		
	}
	
	public virtual void  OnTriggerEnter ( Collider OtherObj  ){
		
		if (OtherObj.name == "Spin" && PONMenu.playing == true){
			Transform newTerrain;
			// The copy is placed TerrainLength minus TerrainOffset ahead; with the Start values
			// this is 1000 - 7 = 993 units past this trigger's z.
			newTerrain=(Transform)Instantiate(terrain1, new Vector3(-250, 0,transform.position.z+TerrainLength-TerrainOffset), Quaternion.Euler(0,0,0));
			newTerrain.gameObject.active=true;
		}
		
	}
}
