/*
 * Applies the shared button volume and opens this game's store page for rating when clicked.
 */
using UnityEngine;
using DG.Tweening;

public class Rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<UIButtonSound>().volume=MyDefine.volumn;
	}

	void OnClick()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dallevex.snipershootwar");
	}

}
