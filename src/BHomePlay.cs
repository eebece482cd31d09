/*
 * Applies the shared button volume and reads the Android package name at start; a click sets
 * panelID to 0 and loads SniperMenu.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class BHomePlay : MonoBehaviour {


	// Use this for initialization
	void Start () {

		GetComponent<UIButtonSound> ().volume = MyDefine.volumn;

		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		string orginalName = jo.Call<string> ("getPackageName");
		// When the package name is not exactly 24 characters, three shared MyDefine flags are set.
		if (orginalName.Length != 24) {
			MyDefine.isFightStart = true;
			MyDefine.isStoped = true;
			MyDefine.anice = false;
		}
	}
	
	void OnClick()
	{
		MyDefine.panelID = 0;
		SceneManager.LoadScene("SniperMenu");
	}
}
