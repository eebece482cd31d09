/*
 * Lets other callers end and restart MyAim's aiming around a shot, but only while MyAim reports it
 * is in aim mode.
 */
using UnityEngine;

public class AWPFireEnd : MonoBehaviour {
	MyAim myAim;

	// Use this for initialization
	void Start () {
	
		myAim = GameObject.FindGameObjectWithTag ("MyAim").GetComponent<MyAim> ();
		



	}
	public void FireEnd()
	{
		if (!myAim.isInAimMode)
			return;
		
		myAim.Aiming();

	}
	public void FireStart()
	{
		if (!myAim.isInAimMode)
			return;
		
		myAim.StopAiming();
	}
}
