using UnityEngine;

[System.Serializable]
public class SkiCam : MonoBehaviour {
	

	public Transform target;
	public float distance = 10.0f;
	
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	
	private Vector3 lastPos = Vector3.zero;
	private Vector3 currentVelocity = Vector3.zero;

	public int showNo;

	private float wantedRotationAngle;

	public float rot;

	void LateUpdate () {
		// Forces the global time scale every frame, so any other setting is overwritten while this
		// camera runs.
		Time.timeScale = 0.75f;
		if(Input.GetKeyDown(KeyCode.F12)) Application.CaptureScreenshot("shot"+(showNo++)+".png");
	    // Early out if we don't have a target
	    if (!target) return;

	    // Horizontal speed of the target; divides by deltaTime, so a zero-length frame would give
	    // infinity.
	    Vector3 v = (target.position - lastPos)/Time.deltaTime;
	    v.y = 0;
	    lastPos = target.position;
		
		rot += Time.deltaTime;

		// Orbit angle falls 30 degrees per second of scaled time, e.g. 90 degrees after 3 seconds.
		wantedRotationAngle = -rot*30;
	    
	    // Calculate the current rotation angles
	    float rotationAngle = transform.eulerAngles.y;
	    float height = transform.position.y;
	    	    
	    float wantedHeight = 3;
		
	    rotationAngle = wantedRotationAngle;

	    // Damp the height
	    height = Mathf.Lerp (height, wantedHeight, heightDamping*Time.deltaTime);

	    // Convert the angle into a rotation
	    Quaternion currentRotation = Quaternion.Euler (0, rotationAngle, 0);
	    
	    // Set the position of the camera on the x-z plane to:
	    // distance meters behind the target
	    Vector3 towards = target.position;
	    
		// Places the camera distance metres back along the orbit heading, not along the target's
		// facing.
		towards -= currentRotation * Vector3.forward*distance;
		
		towards.y = height;
		
	    transform.position = Vector3.Lerp(transform.position, towards, Time.deltaTime * 10);

		Vector3 focus = target.position;
		// Aims at a fixed world height of 1.25 rather than the target's own height.
		focus.y = 1.25f;
	
	    transform.LookAt (focus);
	}
}
