/*
 * On click, sets MyDefine.panelID to 1 and loads the menu scene with the legacy loader.
 */
using UnityEngine;
using DG.Tweening;

public class BSetting : MonoBehaviour {


	// Use this for initialization
	void Start () {
		GetComponent<UIButtonSound> ().volume = MyDefine.volumn;
	}
	
	void OnClick()
	{
		MyDefine.panelID = 1;
		Application.LoadLevel("menu");
	}
}
