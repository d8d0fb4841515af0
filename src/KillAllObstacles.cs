// Basic Script to destory objects entering a collider
using UnityEngine;

[System.Serializable]
public class KillAllObstacles : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // OnTriggerEnter
    void OnTriggerEnter(Collider HitObj)
    {
        // Instantiated copies are named with a "(Clone)" suffix, so every spawned copy entering
        // here is destroyed, not only vehicles.
        Debug.Log("Object name" + HitObj.gameObject.name);

        // If hit.gameobject.name starts with "PFB-Vehicle" or Ends With (Clone) to destory vehicle prefabs in current scene
        if (HitObj.gameObject.name.StartsWith("PFB-Vehicle") || HitObj.gameObject.name.EndsWith("(Clone)"))
            Destroy(HitObj.gameObject);

    }

    void Main()
    {

    }

}
