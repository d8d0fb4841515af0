/*
 * Shows the integer stored under the preference "This_Score" and turns a tap into a scene load. A
 * raycast from the touch that hits an object named "Play" loads "loading", and one named "Home"
 * loads "Menu".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GameOverScreen : MonoBehaviour
{
	Ray ray;
	public RaycastHit hit;
	public TextMesh guiScore;

	public virtual void Awake()
	{
		guiScore.text = RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("This_Score"));
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Only exactly one touch is hit-tested, so a two-finger press does nothing.
		if (Input.touchCount == 1) {
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if (Physics.Raycast(ray, out hit)) {
				Debug.Log(RuntimeServices.op_Addition("GO---", hit.transform.name));
				if (hit.transform.name == "Play") {
					Application.LoadLevel("loading");
				}
				if (hit.transform.name == "Home") {
					Application.LoadLevel("Menu");
				}
			}
		}
	}
}
