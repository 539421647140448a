/*
 * Plays a looping six-step tumble on the assigned cube. A per-frame counter arms the sequence,
 * then the active step flag rotates the cube by a fixed angle each frame while easing its local
 * scale toward a per-step size and its z position toward a per-step depth. Each step passes
 * control to the next once the cube's reported Euler angle crosses a threshold. The sixth step
 * requests a reset, which restores identity rotation and waits for the counter before the cycle
 * runs again.
 */
using UnityEngine;

public class cube7 : MonoBehaviour
{

	public GameObject cube;


	/// <summary>
	/// Raised by step six; the next Update clears it after snapping the rotation to identity and
	/// re-selecting step one.
	/// </summary>
	bool reset;
	/// <summary>
	/// Step flags. Only one is true at a time, and the separate if blocks let a newly selected step
	/// run in the same frame its predecessor finished.
	/// </summary>
	bool one;
	bool two;
	bool three;
	bool four;
	bool five;
	bool six;

	/// <summary>
	/// Target local scale for each step; step six's target equals step five's, so the final step
	/// leaves the size nearly unchanged.
	/// </summary>
	Vector3 oneDimensions;
	Vector3 twoDimensions;
	Vector3 threeDimensions;
	Vector3 fourDimensions;
	Vector3 fiveDimensions;
	Vector3 sixDimensions;

	/// <summary>
	/// Scaled by 20, or by 10 in step six, giving 2 degrees, or 1 degree, per frame, independent of
	/// frame time.
	/// </summary>
	float rotationDeg;

	bool startCube;
	/// <summary>
	/// Counts Update calls, not seconds, and starts at the field default of zero.
	/// </summary>
	float startCubeTime;

	/// <summary>
	/// Starts at step one with a reset pending, so the first Update puts the cube at identity and
	/// leaves it idle.
	/// </summary>
	public void Start()
	{
		one = true;
		two = false;
		three = false;
		four = false;
		five = false;
		six = false;
		rotationDeg = 0.1f;

		oneDimensions = new Vector3(.925f, 1.1f, .925f);
		twoDimensions = new Vector3(1.1f, .925f, .925f);
		threeDimensions = new Vector3(1.1f, .925f, .925f);
		fourDimensions = new Vector3(1.1f, .925f, 1.1f);
		fiveDimensions = new Vector3(.925f, 1.1f, 1.1f);
		sixDimensions = new Vector3(.925f, 1.1f, 1.1f);

		reset = true;

		startCube = false;
	}

	public void Update()
	{

		// Counting 1, 2, and so on, this first passes at 381, arming the sequence about every 381
		// frames; re-arming during a run has no effect.
		if (startCubeTime > 380)
		{
			startCube = true;
			startCubeTime = 0;
		}
		startCubeTime = startCubeTime + 1;
		Debug.Log(startCubeTime);


		// Checked after the counter, so a reset always leaves startCube false for this frame; the
		// next start comes when the current count passes 380.
		if (reset)
		{
			cube.transform.rotation = Quaternion.identity;
			one = true;
			reset = false;

			startCube = false;
		}


		if (startCube)
		{
			if (one)
			{
				// Rotate with a Vector3 works in local space, so each step's axis is the one
				// already turned by earlier steps.
				cube.transform.Rotate(new Vector3(0, rotationDeg, 0) * 20);
				// Lerp by Time.deltaTime closes a fraction of the remaining gap each frame (about
				// 1.7 percent at 60 fps), so scale and depth approach their targets
				// asymptotically.
				cube.transform.localScale = Vector3.Lerp(cube.transform.localScale, oneDimensions, Time.deltaTime);
				var newPosition = cube.transform.position;
				newPosition.z = Mathf.Lerp(cube.transform.position.z, -2.482915f, Time.deltaTime);
				cube.transform.position = newPosition;
				// At 2 degrees per frame from identity, about 45 frames.
				if (cube.transform.eulerAngles.y >= 90)
				{
					two = true;
					one = false;
				}
				Debug.Log("step1 - spin left");
			}


			if (two)
			{
				cube.transform.Rotate(new Vector3(0, 0, rotationDeg) * 20);
				cube.transform.localScale = Vector3.Lerp(cube.transform.localScale, twoDimensions, Time.deltaTime);
				var newPosition = cube.transform.position;
				newPosition.z = Mathf.Lerp(cube.transform.position.z, -6, Time.deltaTime);
				cube.transform.position = newPosition;
				if (cube.transform.eulerAngles.z >= 90)
				{
					three = true;
					two = false;
				}
				Debug.Log("step2 - spin up");
			}


			if (three)
			{
				cube.transform.Rotate(new Vector3(-rotationDeg, 0, 0) * 20);
				cube.transform.localScale = Vector3.Lerp(cube.transform.localScale, threeDimensions, Time.deltaTime);
				var newPosition = cube.transform.position;
				newPosition.z = Mathf.Lerp(cube.transform.position.z, -2.482915f, Time.deltaTime);
				cube.transform.position = newPosition;
				if (cube.transform.eulerAngles.y <= 2)
				{
					four = true;
					three = false;
				}
				Debug.Log("step3 - spin right");
			}

			if (four)
			{
				cube.transform.Rotate(new Vector3(0, rotationDeg, 0) * 20);
				cube.transform.localScale = Vector3.Lerp(cube.transform.localScale, fourDimensions, Time.deltaTime);
				var newPosition = cube.transform.position;
				newPosition.z = Mathf.Lerp(cube.transform.position.z, -6, Time.deltaTime);
				cube.transform.position = newPosition;
				// Euler angles lie between 0 and 360, so this test passes whenever x is 270 or
				// less.
				if (cube.transform.eulerAngles.x <= 270)
				{
					five = true;
					four = false;
				}
				Debug.Log("step4 - spin down");
			}

			if (five)
			{
				cube.transform.Rotate(new Vector3(0, 0, rotationDeg) * -20);
				cube.transform.localScale = Vector3.Lerp(cube.transform.localScale, fiveDimensions, Time.deltaTime);
				var newPosition = cube.transform.position;
				newPosition.z = Mathf.Lerp(cube.transform.position.z, -2.482915f, Time.deltaTime);
				cube.transform.position = newPosition;
				if (cube.transform.eulerAngles.y <= 1)
				{
					six = true;
					five = false;
				}
				Debug.Log("step5 - spin right");
			}

			if (six)
			{
				// 0.1 × 10 gives 1 degree per frame.
				cube.transform.Rotate(new Vector3(rotationDeg, 0, 0) * 10);
				cube.transform.localScale = Vector3.Lerp(cube.transform.localScale, sixDimensions, Time.deltaTime);
				var newPosition = cube.transform.position;
				newPosition.z = Mathf.Lerp(cube.transform.position.z, -5.482915f, Time.deltaTime);
				cube.transform.position = newPosition;
				if (cube.transform.eulerAngles.x >= 358)
				{
					// Closing the cycle; the reset is applied at the start of the following
					// Update.
					reset = true;
					six = false;
				}
				Debug.Log("step6 - spin up");
			}
		}
	}


}
