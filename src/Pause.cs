/*
 * Each frame with exactly one touch, casts a ray from the main camera through the touch point and
 * logs the hit object's name and touch phase. An object named "Pause" is then checked for a touch
 * that has just begun.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Pause : MonoBehaviour
{
	private Ray ray;
	public RaycastHit hit;
	public TextMesh pauseButton;
	public bool paused;
	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Zero touches or two or more touches skip raycasting entirely.
		if (Input.touchCount == 1)
		{
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if (Physics.Raycast(ray, out hit))
			{
				Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Menu--", hit.transform.name), "  "), Input.GetTouch(0).phase));
				if (Equals(hit.transform.name, "Pause"))
				{
					if (Input.GetTouch(0).phase == TouchPhase.Began)
					{
					}
				}
			}
		}
	}

	public virtual new void Main()
	{
	}
}
