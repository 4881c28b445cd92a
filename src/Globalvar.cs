/*
 * Holds a static score integer that belongs to the class rather than to any instance.
 */
using UnityEngine;

public class Globalvar : MonoBehaviour {

	[System.NonSerialized]
	public static int score;
}
