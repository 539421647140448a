/*
 * Plays a looping six-step tumble on the assigned cube. A per-frame counter arms the sequence.
 * Whichever step flag is set then rotates the cube by a fixed angle each frame, eases its scale
 * toward that step's target size and eases its z position toward a target depth. A step hands over
 * to the next when the cube's reported Euler angle crosses a threshold. The last step raises
 * reset, which snaps the rotation back to identity and disarms the sequence until the counter
 * fires again.
 */
using UnityEngine;

public class cube5 : MonoBehaviour
{

	public GameObject cube;
	

	/// <summary>
	/// Set by the last step and consumed at the top of the next Update, which returns the cube to
	/// identity rotation and step one.
	/// </summary>
	bool reset;
	/// <summary>
	/// Step flags. Only one is true at a time, and because each step is a separate if, finishing a
	/// step lets the next one run in the same frame.
	/// </summary>
	bool one;
	bool two;
	bool three;
	bool four;
	bool five;
	bool six;

	/// <summary>
	/// Target local scale for each step; each step eases toward its own size, stretching the cube
	/// along different axes.
	/// </summary>
	Vector3 oneDimensions;
	Vector3 twoDimensions;
	Vector3 threeDimensions;
	Vector3 fourDimensions;
	Vector3 fiveDimensions;
	Vector3 sixDimensions;

	/// <summary>
	/// Scaled by 20, or by 10 in step six, giving 2 degrees, or 1 degree, of turn per frame
	/// regardless of frame time.
	/// </summary>
	float rotationDeg;

	bool startCube;
	/// <summary>
	/// Counts Update calls, not seconds, and starts at the field default of zero.
	/// </summary>
	float startCubeTime;

	/// <summary>
	/// Starts at step one with a reset pending, so the first Update snaps the cube to identity and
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
		sixDimensions = new Vector3(.925f, 1.1f, .925f);

		reset = true;

		startCube = false;
	}

	public void Update()
	{

		// Counting 1, 2, and so on, this first passes at 161, arming the sequence about every 161
		// frames; arming while already running changes nothing.
		if (startCubeTime > 160)
		{
			startCube = true;
			startCubeTime = 0;
		}
		startCubeTime = startCubeTime + 1;
		Debug.Log(startCubeTime);


		// Runs after the counter check, so on a reset frame startCube ends false even if the
		// counter just fired; the idle wait is whatever remains of the current count.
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
				// Rotate with a Vector3 turns in local space, so later steps spin about axes that
				// earlier turns have moved.
				cube.transform.Rotate(new Vector3(0, rotationDeg, 0) * 20);
				// Lerp by Time.deltaTime covers a fraction of the remaining gap each frame (about
				// 1.7 percent at 60 fps), so values approach their targets without exactly
				// reaching them.
				cube.transform.localScale = Vector3.Lerp(cube.transform.localScale, oneDimensions, Time.deltaTime);
				var newPosition = cube.transform.position;
				newPosition.z = Mathf.Lerp(cube.transform.position.z, -2.482915f, Time.deltaTime);
				cube.transform.position = newPosition;
				// At 2 degrees per frame from identity, this takes about 45 frames.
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
				// Euler angles are reported in the range 0 to 360, so this passes as soon as x is
				// 270 or below.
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
				// 0.1 × 10 gives 1 degree per frame, half the speed of the other steps.
				cube.transform.Rotate(new Vector3(rotationDeg, 0, 0) * 10);
				cube.transform.localScale = Vector3.Lerp(cube.transform.localScale, sixDimensions, Time.deltaTime);
				var newPosition = cube.transform.position;
				newPosition.z = Mathf.Lerp(cube.transform.position.z, -5.482915f, Time.deltaTime);
				cube.transform.position = newPosition;
				if (cube.transform.eulerAngles.x >= 358)
				{
					// The rotation is reset at the start of the next Update, not here.
					reset = true;
					six = false;
				}
				Debug.Log("step6 - spin up");
			}
		}
	}


}
