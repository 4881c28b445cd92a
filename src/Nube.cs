/*
 * Sets the body's velocity every frame to its own right axis times speed.
 */
using UnityEngine;

public class Nube : MonoBehaviour {

	public float speed = 1;
	
	void Start () {
	
	}
	
	void Update () {
		rigidbody.velocity = transform.right * speed;
	}
	
}
