/*
 * Each pass of the troll collider through this trigger adds one point and shows it in five GUI
 * texts; the static count outlives scene reloads until reset.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	[System.NonSerialized]
	static public int score;
	public Collider troll;
	public GUIText scoret;
	public GUIText scoret2;
	public GUIText scoret3;
	public GUIText scoret4;
	public GUIText scoret5;
	
	void OnTriggerEnter (Collider other) {
		if(other == troll){
			score++;
			scoret.text = "" + score;
			scoret2.text = "" + score;
			scoret3.text = "" + score;
			scoret4.text = "" + score;
			scoret5.text = "" + score;
			print(score);
		}
	}
}
