/*
 * At start, places the object at a random local height from -2.8 to 0.3.
 */
using UnityEngine;

public class RandomStart : MonoBehaviour {


	void Start () {
	var rn = Random.Range(-2.8f,0.3f);
	Vector3 p = transform.localPosition;
	p.y = rn;
	transform.localPosition = p;
	}	
}
