/*
 * Removes instances named "Plane2(Clone)" when a clearing flag is set. Otherwise, during play, it
 * removes any object beyond z 250 once iRadar is more than 760 units ahead of it.
 */
using System;
using UnityEngine;
[Serializable]
public class killerplane : MonoBehaviour
{
    public float lifeTime;
    public GameObject iRadar;

    public killerplane()
    {
        lifeTime = 60f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // The name check means the clearing flags remove only clones of a prefab named Plane2 and
        // leave the original in the scene.
        if (PONMenu.clearing)
            if (gameObject.name.Equals("Plane2(Clone)"))
                UnityEngine.Object.Destroy(gameObject);
        if (ReplayButton.Clearing)
            if (gameObject.name.Equals("Plane2(Clone)"))
                UnityEngine.Object.Destroy(gameObject);
        if (!(gameObject.transform.position.z <= 250.0f))
            if (PONMenu.playing)
                if (!(iRadar.gameObject.transform.position.z <= gameObject.transform.position.z + 760))
                    UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
