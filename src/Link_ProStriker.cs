/*
 * Applies the shared button volume and, when clicked, opens another game's store page in the
 * browser.
 */
using UnityEngine;
using DG.Tweening;

public class Link_ProStriker : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
		GetComponent<UIButtonSound>().volume=MyDefine.volumn;
	}
	
	void OnClick(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dallevex.professionalstriker3d");
	}



}
