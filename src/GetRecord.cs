/*
 * Shows the saved record in a GUI text at start; GetInt gives 0 when nothing is saved yet.
 */
using UnityEngine;

public class GetRecord : MonoBehaviour {

	public int getrec;
	public GUIText scoregui;

	void Start () {
		getrec = PlayerPrefs.GetInt("Score");
		scoregui.text = "SCORE: " + getrec;
	}
}
