/*
 * Makes this object orbit a target, steered by touch and pinched or scrolled in and out. Start
 * seeds the yaw x and pitch y from the transform's current angles and sets the starting distance.
 * Update turns a drag of the first touch inside TouchArea into changes to x and y and sets the
 * direction flags. LateUpdate adds a constant yaw drift chosen by those flags, applies the zoom
 * input, clamps pitch and distance, and places the camera. The fields x, y, distanceCurrent and
 * right/left are shared state between the two per-frame methods.
 */
using System;
using UnityEngine;

[Serializable]
public partial class camRot : MonoBehaviour
{
	public Transform target;
	public float xSpeed, ySpeed, distanceMin, distanceMax, scrollSpeed, x, y, distanceInitial, distanceCurrent;
	public int yMinLimit, yMaxLimit;
	public Rect TouchArea;
	public Vector2 startPos;
	public bool right, left, upperRight, upperLeft;
	public Matrix4x4 calibrationMatrix;
	/// <summary>
	/// Defaults for the serialized fields; Start replaces x and y with the transform's own angles.
	/// </summary>
	public camRot()
	{
		xSpeed = 50f;
		ySpeed = 120f;
		yMinLimit = -40;
		yMaxLimit = 80;
		distanceMin = 10f;
		distanceMax = 15f;
		scrollSpeed = 1f;
		x = 112.7344f;
		y = 486.6357f;
		distanceInitial = 12.5f;
	}

	public virtual void Start()
	{
// Only touches in the top 80% of the screen steer, because Rect measures from the bottom edge and
// this one starts at 20% of the height.
TouchArea = new Rect(Screen.width * 0, Screen.height * 0.2f, Screen.width, Screen.height * 0.8f);
calibrateAccelerometer();
var angles = transform.eulerAngles;
x = angles.y;
y = angles.x;
distanceCurrent = distanceInitial;
if (GetComponent<Rigidbody>())
{
GetComponent<Rigidbody>().freezeRotation= true;
}
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0 && TouchArea.Contains(Input.touches[0].position))
{
var touch = Input.touches[0];
switch (touch.phase)
{
case TouchPhase.Began:
{
startPos = touch.position;
}
break;
case TouchPhase.Moved:
{
// The offset is measured from where the touch began, not from the previous frame, so a finger held
// 180 px right of its start adds 2 to x on each Moved frame.
if (Mathf.Sign(touch.position.x - startPos.x) > 0)
{
x += (touch.position.x - startPos.x) / 90;
right = true;
left = false;
}
else
{
if (Mathf.Sign(touch.position.x - startPos.x) < 0)
{
x += (touch.position.x - startPos.x) / 90;
left = true;
right = false;
}
}
if (Mathf.Sign(touch.position.y - startPos.y) > 0)
{
y -= (touch.position.y - startPos.y) / 90;
upperRight = true;
upperLeft = false;
}
else
{
if (Mathf.Sign(touch.position.y - startPos.y) < 0)
{
y -= (touch.position.y - startPos.y) / 90;
upperLeft = true;
upperRight = false;
}
}
}
break;
case TouchPhase.Ended:
{
}
break;
}
}
	}

	public virtual void LateUpdate()
	{
		if (target)
{
// Drift runs every frame: +0.25 of yaw when the last drag went right, and -0.25 in every other
// case.
if (right)
{
x += 0.25f;
}
else
{
if (left)
{
x -= 0.25f;
}
else
{
x -= 0.25f;
}
}
distanceCurrent -= Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;
if (Input.touchCount > 1)
{
var touchZero = Input.GetTouch(0);
var touchOne = Input.GetTouch(1);
var touchDelta = touchZero.position - touchOne.position;
// Finger separation on the previous frame, rebuilt by subtracting each touch's deltaPosition from
// its current position.
var prevTouchDelta = touchZero.position - touchZero.deltaPosition - (touchOne.position - touchOne.deltaPosition);
// Spreading the fingers 20 px further apart lowers the distance by 10, moving the camera closer
// before the clamp.
distanceCurrent -= (touchDelta.magnitude - prevTouchDelta.magnitude) / 2;
}
distanceCurrent = Mathf.Clamp(distanceCurrent, distanceMin, distanceMax);
y = ClampAngle(y, yMinLimit, yMaxLimit);
var rotation = Quaternion.Euler(y + 19.74528f, x, 0);
// Places the camera distanceCurrent units back along its own forward axis from the target, so it
// looks at the target.
var position = rotation * new Vector3(0, 0, -distanceCurrent) + target.position;
transform.rotation = rotation;
transform.position = position;
}
	}

	public static float ClampAngle(float angle, float min, float max)
	{
		// Wraps by 360 only once, then clamps: with y at 200 it becomes -160 and is then clamped
		// to -40.
		if (angle < -180)
{
angle += 360;
}
if (angle > 180)
{
angle -= 360;
}
return Mathf.Clamp(angle, min, max);
	}

	public virtual void calibrateAccelerometer()
	{
var accel = Input.acceleration;
// Stores the inverse of the rotation that maps a fixed reference vector onto the acceleration read
// at Start, so getAccelerometer reports readings relative to that pose.
var quaternion = Quaternion.FromToRotation(new Vector3(352.1544f, 0, 0), accel);
var matrix = Matrix4x4.TRS(Vector3.zero, quaternion, Vector3.one);
calibrationMatrix = matrix.inverse;
	}

	public virtual Vector3 getAccelerometer(Vector3 accelerator)
	{
		return calibrationMatrix.MultiplyVector(accelerator);
	}

	public virtual void Main()
	{
	}
} // class camRot
