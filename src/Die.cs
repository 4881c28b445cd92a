/*
 * On any collision, stores a score beating the saved record, reloads Main and zeroes the shared
 * score.
 */
using UnityEngine;

public class Die : MonoBehaviour {

	public int getrec;

	void OnCollisionEnter (Collision collision) {
		getrec = PlayerPrefs.GetInt("Score");
		if(getrec < Score.score){
			PlayerPrefs.SetInt("Score", Score.score);
		}
		Application.LoadLevel("Main");
		Score.score = 0;
	}
}
