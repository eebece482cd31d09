/*
 * On click, sets MyDefine.panelID to 0 and loads the SniperMenu scene.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class BPlay : MonoBehaviour {


	// Use this for initialization
	void Start () {



	}

	void OnClick()
	{
		MyDefine.panelID = 0;
		SceneManager.LoadScene("SniperMenu");
	}


}
