/*
 * Moves a CharacterController from cross-platform input each frame and feeds an Animator. Stick
 * axes become a camera-relative direction. The character either turns toward that direction and
 * walks or runs, or, while Lockon holds, faces lookposi and sets the strafe flags. Gravity is then
 * added, the summed vector is applied once, and direction is cleared so nothing carries over to
 * the next frame.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class PlayerController : MonoBehaviour {

	public Animator Ani;
	public CharacterController Controller;
	/// <summary>
	/// SPEED is assigned after direction has been added, so each moving frame uses the value from
	/// the frame before; the first moving frame adds zero.
	/// </summary>
	float SPEED;
	public float speed;
	public float runspeed;
	public float stepspeed;
	public float axisX;
	public float axisZ;
	public Vector3 inputDirection;
	public Vector3 direction;
	public Transform cam_trans;
	public Vector3 lookposi;
	bool Lockon;

	void Start () {
	
	}

	void Update () {
		if (CrossPlatformInputManager.GetButton ("gured")) {
			Ani.SetBool ("gured", true);
		} else {
			Ani.SetBool ("gured", false);
		}

		axisX = CrossPlatformInputManager.GetAxis ("Horizontal");
		axisZ = CrossPlatformInputManager.GetAxis ("Vertical");
		inputDirection = new Vector3 (axisX, 0, axisZ);
		if (Lockon) {
			Lockon = true;
			Ani.SetBool("Lock",true);
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(lookposi - transform.position),1.0f);
		} else {
			Lockon = false;
			Ani.SetBool("Lock",false);
		}
		// Dead zone: a stick magnitude of 0.05 or less counts as idle and clears the strafe flags
		// and Speed.
		if (inputDirection.magnitude>0.05f) {
			Ani.SetFloat("Speed",inputDirection.magnitude);
			inputDirection = cam_trans.transform.right * axisX + cam_trans.transform.forward * axisZ;
			inputDirection.y = 0f;
			if (!Lockon) {
				direction += transform.forward * SPEED;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (inputDirection), 0.3f);
				// The raw stick magnitude picks the speed: a half-tilted stick (0.5) walks, and a
				// fully tilted one (1.0) runs.
				if (new Vector3 (axisX, 0, axisZ).magnitude < 0.9f) {
					SPEED = speed;
				} else {
					SPEED = runspeed;
				}
			} else {
				
				if(inputDirection.x > 0f && inputDirection.z > 0f){
				Debug.Log("a");
					Ani.SetBool("mae",false);
					Ani.SetBool("migi",true);
					Ani.SetBool("hidari",false);
				}
				if(inputDirection.x > 0f && inputDirection.z < 0f){
				Debug.Log("b");
					Ani.SetBool("mae",true);
					Ani.SetBool("migi",false);
					Ani.SetBool("hidari",false);
				}
				if(inputDirection.x < 0f && inputDirection.z < 0f){
				Debug.Log("c");
					Ani.SetBool("mae",false);
					Ani.SetBool("migi",false);
					Ani.SetBool("hidari",true);
				}
				if(inputDirection.x < 0f && inputDirection.z > 0f){
				Debug.Log("d");
					Ani.SetBool("mae",true);
					Ani.SetBool("migi",false);
					Ani.SetBool("hidari",false);
				}
				direction += inputDirection * SPEED;
				SPEED = stepspeed;
			}
		} else {
			Ani.SetBool("mae",false);
			Ani.SetBool("migi",false);
			Ani.SetBool("hidari",false);
			Ani.SetFloat("Speed", 0f);
		}

		// Gravity is scaled by 40 here and by deltaTime again in Move, so the fall per frame is
		// gravity.y*40*dt². For example, -9.81 at 60 fps gives about -0.11 units.
		direction.y += Physics.gravity.y * Time.deltaTime * 40;
		Controller.Move (direction * Time.deltaTime);
		direction = Vector3.zero;
	}
}
