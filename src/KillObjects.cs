// Basic Script to destory objects entering a collider
using UnityEngine;

[System.Serializable]
public class KillObjects : MonoBehaviour
{
    public float BuildingsOffset;

    // Use this for initialization
    void Start()
    {
        // Start overwrites any Inspector value, so the step is always 300.
        BuildingsOffset = 300;
    }
    // OnTriggerEnter
    void OnTriggerEnter(Collider HitObj)
    {
        Debug.Log("HiobjectName" + HitObj.gameObject.name);

        // If hit.gameobject.name starts with "PFB-Vehicle" to destory vehicle prefabs in current scene
        if (HitObj.gameObject.name.StartsWith("PFB-Vehicle"))
            Destroy(HitObj.gameObject);
        // if hit.gameobject.name starts with "Buildings" then move it forward on the z axis by BuildingsOffset as the user is driving to the North 
        else if (HitObj.gameObject.name.StartsWith("Buildings"))
        {
            // Only z changes, so a building leapfrogs ahead in its own lane. For example, z 120
            // becomes 420.
            HitObj.transform.position = new Vector3(HitObj.transform.position.x, HitObj.transform.position.y, HitObj.transform.position.z + BuildingsOffset);
            Debug.Log("NewObject");
        }

    }

    void Main()
    {

    }

}
