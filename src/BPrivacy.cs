/*
 * Opens the privacy page in the system browser when the button is clicked.
 */
using UnityEngine;
using DG.Tweening;

public class BPrivacy : MonoBehaviour {


	void OnClick()
	{
		Application.OpenURL("https://sites.google.com/view/wawoostudio/home");
	}
}
