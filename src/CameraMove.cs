/*
 * Keeps the main camera, a child of MidPoint, aimed at the point halfway between Object1 and
 * Object2, and swings MidPoint about the y axis so the camera orbits that point. Each frame,
 * CameraDirection first moves the pivot and aims the camera, then CameraRotate turns the pivot.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {
	[SerializeField] Vector3 objectPosition1 = new Vector3(95, 0, 0);
	[SerializeField] Vector3 objectPosition2 = new Vector3(105, 0, 0);
	Vector3 midPointVector = new Vector3(100f, 0f, 0f);
	GameObject mainCamera;
	GameObject object1;
	GameObject object2;
	[SerializeField] Vector3 mainCameraPosition;
	GameObject midPoint;
	float angle;
	bool counterclockwise = true;
	bool clockwise;
	float moveSpeed;
	float rayDistance = 100f;
	Vector3 toMidpointVector_FromMainCamera;

	// Use this for initialization
	void Start ()
	{
		object1 = GameObject.Find("Object1").gameObject;
		object2 = GameObject.Find("Object2").gameObject;
		objectPosition1 = object1.transform.position;
		objectPosition2 = object2.transform.position;
		mainCamera = GameObject.Find("MidPoint/Main Camera");
		mainCameraPosition = mainCamera.transform.position;
		midPoint = GameObject.Find("MidPoint");
	}
	
	// Update is called once per frame
	void Update ()
	{
		CameraDirection();
		CameraRotate();
	}

	public void CameraDirection()
	{
		objectPosition1 = object1.transform.position;
		objectPosition2 = object2.transform.position;
		// Only x is averaged, and y and z are forced to 0, so objects at x 95 and 105 put the
		// pivot at (100, 0, 0).
		midPointVector = new Vector3((objectPosition1.x + objectPosition2.x) / 2, 0, 0);
		midPoint.transform.position = midPointVector;
		mainCamera.transform.LookAt(midPoint.transform.position);

		toMidpointVector_FromMainCamera = midPointVector - mainCamera.transform.position;
		Ray ray = new Ray(mainCamera.transform.position, toMidpointVector_FromMainCamera);
		// The ray is only drawn in the Scene view; it is never cast.
		Debug.DrawRay(ray.origin, ray.direction * rayDistance, Color.blue);
	}

	public void CameraRotate()
	{
		moveSpeed = 10f;
		angle = moveSpeed * Time.deltaTime;

		if(counterclockwise)
		{
			// eulerAngles.y wraps into 0 to 360. Turning past 40 degrees flips the swing to
			// clockwise, and turning back below 0 reads as 359 down to 320, which flips it again.
			// The pivot therefore swings between about +40 and -40 degrees at 10 degrees per
			// second. On a flipping frame both blocks run, so their two rotations cancel.
			if((int)midPoint.transform.eulerAngles.y >= 40 && (int)midPoint.transform.eulerAngles.y < 180)
			{
				counterclockwise = false;
				clockwise = true;
			}

			midPoint.transform.Rotate(new Vector3(0, angle, 0));
		}

		if (clockwise)
		{
			if ((int)midPoint.transform.eulerAngles.y <= 320 && (int)midPoint.transform.eulerAngles.y > 180)
			{
				clockwise = false;
				counterclockwise = true;
			}

			midPoint.transform.Rotate(new Vector3(0, -angle, 0));
		}
	}
}
