using UnityEngine;

// Script when container of starting on terrain pages enter KillObstacle collider it will destory the current terrian
[System.Serializable]
public class KillTerrain : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // When entering the collider 
    void OnTriggerEnter(Collider OtherObj)
    {
        // Ensure collider has name "KillObstacles" & current object is child of a parent called "Terrain(Clone)" 
        if (OtherObj.gameObject.name == "KillObstacles" && this.gameObject.transform.parent.name.StartsWith("Terrain(Clone)"))
            // Destroy terrain
            Destroy(this.gameObject.transform.parent.gameObject);
    }

    void Main()
    {

    }

}
