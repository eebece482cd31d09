/*
 * Places the object at one of six named points under ArcticPos and moves it in a straight line
 * toward a random point on the other side. It is destroyed once its x position leaves the range
 * -70 to 70.
 */
using UnityEngine;

public class Arctic : MonoBehaviour
{
	float speed=20f;
	Vector3 [] positions={Vector3.zero,Vector3.zero,Vector3.zero,Vector3.zero,Vector3.zero,Vector3.zero};

	Vector3 theOtherPos=Vector3.zero;
	Vector3 theStartPos = Vector3.zero;

	private Transform mTransform;

	private Vector3 direction = Vector3.zero;

	void Start () {
		Transform theParentTra = GameObject.Find ("ArcticPos").transform;

		positions [0] = theParentTra.Find ("RC").position;
		positions [1] = theParentTra.Find ("RR").position;
		positions [2] = theParentTra.Find ("RL").position;
		positions [3] = theParentTra.Find ("LC").position;
		positions [4] =theParentTra.Find("LL").position;
		positions [5] = theParentTra.Find ("LR").position;


		mTransform = this.gameObject.transform;

		int index=Random.Range (0, 6);
theStartPos= positions [index];

		mTransform.position =theStartPos;
		int theOtherIndex;
		// Indices 0 to 2 are the R points and 3 to 5 the L points, so the target always comes from
		// the other group; for example, start index 1 gives a target of 3, 4 or 5.
		if(index<3)
		{
			theOtherIndex = Random.Range (3, 6);

		}
		else theOtherIndex= Random.Range (0, 3);
		theOtherPos = positions [theOtherIndex];
		direction= Vector3.Normalize(theOtherPos-theStartPos);

		mTransform.forward = direction;

		Debug.Log ("direction"+direction);

		Debug.Log ("forward"+mTransform.forward);


	}
	
	// Update is called once per frame
	void Update ()
	{
		// This is checked before moving, so the object is removed on the first frame after it has
		// passed beyond ±70 on x.
		if (mTransform.position.x > 70f || mTransform.position.x < -70f) {

			Destroy (this.gameObject);
			return;
		}
	// Direction is unit length, so the object moves in world space at 2.2 units per second
	// whatever way it faces.
	mTransform.Translate ( direction*2.2f * Time.deltaTime, Space.World);
	}
}
