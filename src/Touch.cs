/*
 * Reloads the Main scene as soon as the first touch begins.
 */
using UnityEngine;

public class Touch : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () {
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				Application.LoadLevel ("Main");
			}
		}
	}
}
