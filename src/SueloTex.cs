/*
 * Scrolls the material's texture horizontally with elapsed time, keeping a fixed -0.2 vertical
 * offset.
 */
using UnityEngine;

public class SueloTex : MonoBehaviour {

	public float scrollSpeed = 0.001f;
	
	void Update () {
		var offset = Time.time*scrollSpeed;
		renderer.material.mainTextureOffset = new Vector2(offset, -0.2f);
	}
}
