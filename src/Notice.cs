using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shows a message in the label and blanks it after about one second.
/// </summary>
public class Notice : MonoBehaviour {
	bool isShow=false;
	float t=0;
	float showTime=1;

	// Use this for initialization
	void Start () {
		
	}
	public void Show(string s)
	{
		// A new message restarts the timer, so the latest one always gets the full time.
		gameObject.GetComponent<UILabel>().text=s;
		isShow = true;
		t = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (isShow) {
			t = t + Time.deltaTime;
			if (t > showTime) {
				// Sets a single space, not an empty string, when clearing.
				gameObject.GetComponent<UILabel> ().text = " ";
				isShow = false;
				t = 0;
			}
		}
	}
}
