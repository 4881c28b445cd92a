/*
 * Flaps the body upward on a new first touch or the Space key, and pitches it by vertical speed;
 * another flap is allowed only after it starts falling.
 */
using UnityEngine;

public class Jump : MonoBehaviour {


	public int jumps = 3;
	private bool jumping = false;
	
	
	void Update () {
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				if(jumping==false){
					jumping = true;
					Vector3 vel = rigidbody.velocity;
					// Replaces rather than adds to vertical speed, so with jumps = 3 the pitch
					// becomes 90 + 3 * 3 = 99 degrees.
					vel.y = jumps;
					rigidbody.velocity = vel;
					var rot = transform.rotation;
					rot.eulerAngles = new Vector3 (
						90 + rigidbody.velocity.y * 3,
						270,
						90);
					transform.rotation = rot;
				}
			}
		}
		if(Input.GetKeyDown(KeyCode.Space)){
			if(jumping==false){
				jumping = true;
				Vector3 vel = rigidbody.velocity;
				vel.y = jumps;
				rigidbody.velocity = vel;
				var rot = transform.rotation;
				rot.eulerAngles = new Vector3 (
					90 + rigidbody.velocity.y * 3,
					270,
					90);
				transform.rotation = rot;
			}
		}
		// Any downward speed rearms jumping and tips the nose down, e.g. y = -5 gives 75 degrees.
		if(!(rigidbody.velocity.y >= 0)){
			var rot = transform.rotation;
			rot.eulerAngles = new Vector3 (
				90 + rigidbody.velocity.y * 3,
				270,
				90);
			transform.rotation = rot;
			jumping = false;
		}
	}
}
