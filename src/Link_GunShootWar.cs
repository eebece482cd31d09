/*
 * Applies the shared button volume and opens another game's store page when clicked.
 */
using UnityEngine;
using DG.Tweening;

public class Link_GunShootWar : MonoBehaviour {


	// Use this for initialization
	void Start () {
		GetComponent<UIButtonSound>().volume=MyDefine.volumn;
	}
	
	void OnClick()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dallevex.gunshootwar");
	}
}
