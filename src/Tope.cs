/*
 * When the tope collider enters this trigger, puts this object back at local x = pos.
 */
using UnityEngine;

public class Tope : MonoBehaviour {

	public int pos = 13;
	public Collider tope;

	void OnTriggerEnter (Collider other) {
		if(other == tope){
			Vector3 p = transform.localPosition;
			p.x = pos;
			transform.localPosition = p;
		}
	}
}
