/*
 * Animates d's transform through six timed stages in a loop, using a frame counter that triggers
 * after 320 frames. Start leaves only stage one flagged and sets reset, so the first Update sets
 * d's rotation to identity. While startCube is true, each stage turns d 2 degrees per frame about
 * one local axis (1 in stage six) and eases scale and world z toward fixed targets. It then flags
 * the next stage when an Euler angle crosses a limit. Stage six sets reset, which halts motion
 * until the counter next triggers.
 */
using UnityEngine;

public class cube4 : MonoBehaviour {

	public GameObject d;
	private bool reset;
	/// <summary>
	/// These are checked in order within one Update, so a finished stage passes control to the next
	/// in the same frame.
	/// </summary>
	private bool one, two, three, four, five, six;
	private Vector3 oneDimensions;
	private Vector3 twoDimensions;
	private Vector3 threeDimensions;
	private Vector3 fourDimensions;
	private Vector3 fiveDimensions;
	private Vector3 sixDimensions;
	private float rotationDeg;
	private bool startCube;
	private float startCubeTime;
	
	// Use this for initialization
	void Start () {
		one = true;
		two = false; 
		three = false;
		four = false;
		five = false;
		six = false;
		
		rotationDeg = 0.1f;
		oneDimensions = new Vector3 (0.925f, 1.1f, 0.925f);
		twoDimensions = new Vector3 (1.1f, 0.925f, 0.925f);
		threeDimensions = new Vector3 (1.1f, 0.925f, 0.925f);
		fourDimensions = new Vector3 (1.1f, 0.925f, 1.1f);
		fiveDimensions = new Vector3 (0.925f, 1.1f, 1.1f);
		sixDimensions = new Vector3 (0.925f, 1.1f, 0.925f);
		reset = true;
		startCube = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The count must reach 321 to arm the sequence, then it restarts at 0. It keeps counting
		// during the stages and is not cleared by reset.
		if(startCubeTime > 320){
			startCube = true;
			startCubeTime = 0;
		}
		startCubeTime++;
		Debug.Log(startCubeTime);
		// Start sets reset, so this branch first runs on frame one. Clearing startCube here holds
		// d still until the counter passes 320 again.
		if(reset){
			d.transform.rotation = Quaternion.identity;
			
			one = true;
			reset = false;
			startCube = false;
		}
		
		if(startCube)
		{
			if(one){
				d.transform.Rotate(new Vector3 (0, rotationDeg, 0) * 20);
				
				// Time.deltaTime is the lerp fraction, so scale closes that share of the remaining
				// gap per frame and never lands exactly on the target.
				d.transform.localScale = Vector3.Lerp(d.transform.localScale, oneDimensions, Time.deltaTime);
				Vector3 position = d.transform.position;
				position.z = Mathf.Lerp(d.transform.position.z, -2.482915f, Time.deltaTime);
				d.transform.position = position;
				
				// Starting from identity, y climbs 2 degrees per frame and passes this check after
				// about 45 frames.
				if(d.transform.eulerAngles.y >= 90)
				{
					two = true;
					one = false;
				}
				Debug.Log("step1 - spin left");
			}
			if(two){
				d.transform.Rotate(new Vector3 (0, 0, rotationDeg) * 20);
				
				d.transform.localScale = Vector3.Lerp(d.transform.localScale, twoDimensions, Time.deltaTime);
				Vector3 position = d.transform.position;
				position.z = Mathf.Lerp(d.transform.position.z, -6, Time.deltaTime);
				d.transform.position = position;
				
				if(d.transform.eulerAngles.z >= 90)
				{
					three = true;
					two = false;
				}
				Debug.Log("step2 - spin up");
			}
			if(three){
				d.transform.Rotate(new Vector3 (-rotationDeg, 0, 0) * 20);
				
				d.transform.localScale = Vector3.Lerp(d.transform.localScale, threeDimensions, Time.deltaTime);
				Vector3 position = d.transform.position;
				position.z = Mathf.Lerp(d.transform.position.z, -2.482915f, Time.deltaTime);
				d.transform.position = position;
				
				if(d.transform.eulerAngles.y <= 2)
				{
					four = true;
					three = false;
				}
				Debug.Log("step3 - spin right");
			}
			if(four){
				d.transform.Rotate(new Vector3 (0, rotationDeg, 0) * 20);
				
				d.transform.localScale = Vector3.Lerp(d.transform.localScale, fourDimensions, Time.deltaTime);
				Vector3 position = d.transform.position;
				position.z = Mathf.Lerp(d.transform.position.z, -6, Time.deltaTime);
				d.transform.position = position;
				
				if(d.transform.eulerAngles.x <= 270)
				{
					five = true;
					four = false;
				}
				Debug.Log("step4 - spin down");
			}
			if(five){
				// Multiplying by -20 turns d about local z at 2 degrees per frame in the negative
				// direction.
				d.transform.Rotate(new Vector3 (0, 0, rotationDeg) * -20);
				
				d.transform.localScale = Vector3.Lerp(d.transform.localScale, fiveDimensions, Time.deltaTime);
				Vector3 position = d.transform.position;
				position.z = Mathf.Lerp(d.transform.position.z, -2.482915f, Time.deltaTime);
				d.transform.position = position;
				
				// eulerAngles gives y between 0 and 360, so this passes only when y is within 1
				// degree above zero.
				if(d.transform.eulerAngles.y <= 1)
				{
					six = true;
					five = false;
				}
				Debug.Log("step5 - spin right");
			}
			if(six){
				d.transform.Rotate(new Vector3 (rotationDeg, 0, 0) * 10);
				
				d.transform.localScale = Vector3.Lerp(d.transform.localScale, sixDimensions, Time.deltaTime);
				Vector3 position = d.transform.position;
				position.z = Mathf.Lerp(d.transform.position.z, -5.482915f, Time.deltaTime);
				d.transform.position = position;
				
				// Once x reaches 358 or more, reset is set and the next Update rewinds the
				// sequence.
				if(d.transform.eulerAngles.x >= 358)
				{
					reset = true;
					six = false;
				}
				Debug.Log("step6 - spin up");
				
			}
			
		}
	}
}
