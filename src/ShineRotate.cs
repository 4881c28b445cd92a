/*
 * Spins the object about its local z axis at 4 degrees per second.
 */
using UnityEngine;

public class ShineRotate : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		transform.Rotate(0,0,Time.deltaTime * 4,Space.Self);
	}
}
