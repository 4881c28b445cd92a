/*
 * When the tope collider enters this trigger, moves tobj to 4 units past pos on x, at a random
 * height from -2.8 to 0.3.
 */
using UnityEngine;

public class Tope2 : MonoBehaviour {

	public Transform pos;
	public Transform tobj;
	public Collider tope;
	
	void OnTriggerEnter (Collider other) {
		if(other == tope){
			Vector3 p = tobj.localPosition;
			p.x = pos.localPosition.x + 4;
			tobj.localPosition = p;
			var rn = Random.Range(-2.8f,0.3f);
			p = tobj.localPosition;
			p.y = rn;
			tobj.localPosition = p;
		}
	}
}
