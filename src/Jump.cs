using UnityEngine;

public class Jump : MonoBehaviour {


	public int jumps = 3;
	private bool jumping = false;
	
	
	void Update () {
		// Touch and Space share one rule: no new hop until the body starts falling.
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				if(jumping==false){
					jumping = true;
					Vector3 vel = rigidbody.velocity;
					vel.y = jumps;
					rigidbody.velocity = vel;
					// Tilt follows vertical speed: with jumps 3, 90 + 3*3 gives 99 degrees on X.
					Vector3 deg = new Vector3 ( 
    				90 + (rigidbody.velocity * 3).y,
    				270,
    				90);
    				var rot = transform.rotation;
    				rot.eulerAngles = deg;
    				transform.rotation = rot;
				}
			}
		}
		if(Input.GetKeyDown(KeyCode.Space)){
			if(jumping==false){
				jumping = true;
				Vector3 vel2 = rigidbody.velocity;
				vel2.y = jumps;
				rigidbody.velocity = vel2;
				Vector3 deg2 = new Vector3 ( 
    			90 + (rigidbody.velocity * 3).y,
    			270,
    			90);
    				var rot2 = transform.rotation;
    				rot2.eulerAngles = deg2;
    				transform.rotation = rot2;
			}
		}
		// Falling re-tilts each frame and clears jumping, so the next hop is allowed.
		if(!(rigidbody.velocity.y >= 0)){
				Vector3 deg3 = new Vector3 ( 
    			90 + (rigidbody.velocity * 3).y,
    			270,
    			90);
    			var rot3 = transform.rotation;
    			rot3.eulerAngles = deg3;
    			transform.rotation = rot3;
				jumping = false;
		}
	}
}
