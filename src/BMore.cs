/*
 * Applies the shared button volume and, when clicked, opens the developer's store listing in the
 * browser.
 */
using UnityEngine;
using DG.Tweening;

public class BMore : MonoBehaviour {


	// Use this for initialization
	void Start () {
		GetComponent<UIButtonSound>().volume=MyDefine.volumn;
	}
	
	void OnClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=DALLEVEX+Studio");
	}


}
