/*
 * Holds inspector-assigned references to score and coin labels, legacy GUI textures and texts,
 * menu and game-state transforms, and text meshes; its Start and Main bodies are empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class PONmenuHide : MonoBehaviour
{
	public Text PlayingScore;
	public Text PlayingCoin;
	public Text finalScore;
	public Text finalCoin;
	public Text finalHsTitle;
	public GUITexture t1;
	public GUITexture t2;
	public GUIText mscore;
	public GUIText mcoin;
	public GUIText mscoreTitle;
	public Transform menu;
	public Transform GameOver;
	public Transform GamePlaying;
	public TextMesh pause;
	public TextMesh gohome;
	public TextMesh goplay;
	public virtual void Start()
	{
	}

	public virtual new void Main()
	{
	}
}
