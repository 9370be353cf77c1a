/*
 * Moves the player with a CharacterController from camera-relative stick input and plays
 * alternating footsteps. On Awake it restores a position saved in PlayerPrefs. Collisions decide
 * which pair of step clips is used and parent the player to anything tagged eleveta so it rides
 * along.
 */
using UnityEngine;

public class controller : MonoBehaviour {

	public CharacterController Controller;
	public  float  axisX;
	public  float  axisZ;
	public  Vector3 inputDirection;
	public  Vector3  direction;
	public  float speed;
	public  Transform cam_trans;
	float timer;
	public AudioSource audi;
	bool ground;
	public AudioClip StepSE1;
	public AudioClip StepSE2;
	public AudioClip StepSE3;
	public AudioClip StepSE4;
	public AudioClip STEPSE;
	float x;
	float y;
	float z;

	void Awake() {
		// Only posi_x is checked; if posi_y or posi_z is absent, it reads as 0.
		if (PlayerPrefs.HasKey ("posi_x")) {
			x = PlayerPrefs.GetFloat ("posi_x");
			y = PlayerPrefs.GetFloat ("posi_y");
			z = PlayerPrefs.GetFloat ("posi_z");
			this.transform.position = new Vector3(x,y,z);
		}

	}

	void Start () {
		STEPSE = StepSE1;
	}
	
	void Update () {
		Debug.Log("Any other platform");
		axisX = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal");//入力の反映
		axisZ = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical");
		inputDirection = new Vector3(axisX, 0f, axisZ);
		if (inputDirection.magnitude > 0.05f)
		{
			timer += Time.deltaTime;
			inputDirection = cam_trans.transform.right * axisX + cam_trans.transform.forward * axisZ;//カメラの角度の反映
			inputDirection.y = 0f;
			direction +=  inputDirection*speed;
			// One footstep plays per 0.4 s of moving time. The next clip then alternates within
			// the pair chosen by ground: StepSE1/2 off ground-tagged surfaces, StepSE3/4 on them.
			if(timer >= 0.4){
				audi.PlayOneShot(STEPSE);
				if(!ground){
					if(STEPSE == StepSE1){
						STEPSE = StepSE2;
					}else{
						STEPSE = StepSE1;
					}
				}else{
					if(STEPSE == StepSE3){
						STEPSE = StepSE4;
					}else{
						STEPSE = StepSE3;
					}
				}
				timer = 0f;
			}
		}

		// Gravity times 40, then times deltaTime again in Move.
		direction.y += Physics.gravity.y * Time.deltaTime * 40;
		Controller.Move (direction*Time.deltaTime);
		direction = Vector3.zero;

	}

	void OnControllerColliderHit(ControllerColliderHit col) {
		if(col.gameObject.tag == "ground"){
			ground = true;
		}else{
			ground = false;
		}

		if(col.gameObject.tag == "eleveta"){
			this.transform.parent = col.transform;
		}else{
			this.transform.parent = null;
		}
	}
}
