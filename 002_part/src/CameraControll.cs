/*
 * Orbits the camera around `target` from the cross-platform "Mouse X" and "Mouse Y" axes, and
 * turns taps into world actions. Start takes x and y from the camera's current rotation and copies
 * the speeds into xSpe and ySpe, which LateUpdate then uses. In Update, a new touch spawns a
 * touchposi marker and casts a ray up to touchrange, sending "action" to whatever it hits. Update
 * also sets the clear flags and far clip plane from the loaded scene name.
 */
using UnityEngine;

public class CameraControll : MonoBehaviour
{
		public Transform target;
		public float distance = 2.0f;
		public float height = 2.0f;
	public float xSpeed = 150.0f;
	public float ySpeed = 150.0f;
	public float maxdistance;
	public bool camerazoom=false;
	public GameObject touchposi;
	public float touchrange;

	public float xSpe;
	public float ySpe;

		public float upspeed = 7.0f;
		public float backspeed = 7.0f;
		public float yMinLimit = 10.0f;
		public float yMaxLimit = 65.0f;
	/// <summary>
	/// Set false when a marker is spawned and true again when touch 0 ends, so each touch spawns at
	/// most one marker.
	/// </summary>
	private bool touchstop=true;
	float timer;
	public float x;
	public float y;
	private Touch touch;
	public GameObject obj;
	public Camera thiscam;
		void Start ()
		{
				var angles = this.transform.eulerAngles;		
				x = angles.y;
				y = angles.x;
		xSpe = xSpeed;
		ySpe = ySpeed;
				
		}
	void Update(){
		if (Application.loadedLevelName == "main4") {
			thiscam.clearFlags = CameraClearFlags.Skybox;
			thiscam.farClipPlane=50;
		} else {
			thiscam.clearFlags = CameraClearFlags.Color;
			thiscam.farClipPlane=25;
		}
		if (Input.touchCount >= 1) {
				//タッチを取る
				touch = Input.GetTouch (0);

				//タッチし始めたどうかを判別
			if (touch.phase == TouchPhase.Began) {
					if (touchstop) {
							Vector3 into = touch.position;
							// ScreenToWorldPoint treats z as the distance from the camera, so the
							// marker appears half a unit in front of it.
							into.z = 0.5f;
							Instantiate (touchposi, Camera.main.ScreenToWorldPoint (into), this.transform.rotation);
							touchstop = false;
					}

					//Rayをタッチした座標からカメラを通した先に飛ばす
					Ray ray = Camera.main.ScreenPointToRay (touch.position);
					RaycastHit hit = new RaycastHit ();

					if (Physics.Raycast (ray, out hit, touchrange)) {

							// DontRequireReceiver lets taps on colliders with no action method
							// pass silently; the lock, key and item scripts here answer to it.
							obj = hit.collider.gameObject;

							//怯んだオブジェクトからactionスクリプトを検索
							obj.SendMessage ("action", SendMessageOptions.DontRequireReceiver);


					}
			}
			//タッチし終わったかを判別
		
			if (touch.phase == TouchPhase.Ended) {
					touchstop = true;
			}
		}
	}
		void LateUpdate ()
		{
				if (target) {
						
						
								Debug.Log ("Any other platform");
						float x_angle = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis ("Mouse X");
						float y_angle = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis ("Mouse Y");



						// Axis 1 with xSpe 150 at deltaTime 0.02 gives 1 × 150 × 0.02 × 0.02 =
						// 0.06 degrees this frame.
						x += x_angle * xSpe * 0.02f * Time.deltaTime;
						y -= y_angle * ySpe * 0.02f * Time.deltaTime;
						// With the defaults, pitch stays between 10 and 65 degrees, so the camera
						// never goes below the target or straight overhead.
						y = Mathf.Clamp (y, yMinLimit, yMaxLimit);
			
						Quaternion rotation = Quaternion.Euler (y, x, 0);
						// The offset (0, height, -distance) is rotated by the orbit and added to
						// the target, placing the camera behind and above it.
						Vector3 position = rotation * new Vector3 (0.0f, height, -distance) + target.position;
			
						transform.rotation = rotation;
						transform.position = position;
				}
		}
}
