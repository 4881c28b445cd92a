/*
 * Reacts only to the troll collider entering this trigger: keeps a higher score as the record,
 * reloads Main and zeroes the score.
 */
using UnityEngine;

public class Die2 : MonoBehaviour {

	public Collider troll;
	public int getrec;
	
	void OnTriggerEnter (Collider other) {
		if(other == troll){
			getrec = PlayerPrefs.GetInt("Score");
			if(getrec < Score.score){
				PlayerPrefs.SetInt("Score", Score.score);
			}
			Application.LoadLevel("Main");
			Score.score = 0;
		}
	}
}
