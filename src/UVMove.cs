/*
 * Scrolls a texture on this object's material each frame, horizontally or, with updown set,
 * vertically, either steadily or back and forth.
 */
using UnityEngine;

[System.Serializable]
public class UVMove : MonoBehaviour {
	public float scrollSpeed = 0.05f;
	public float scrollLenght = 0.1f;
	private float offset;
	public string texname = "_MainTex2";
	public bool around;
	public bool wave = true;
	public bool updown;
	void Update () {
	if(!updown) {
		if(around) {
			offset = Time.time * scrollSpeed;
			renderer.material.SetTextureOffset (texname, new Vector2(offset, 0));
		}
		if(wave) {
			// PingPong bounces between 0 and scrollLenght: with the defaults, the offset peaks at
			// 0.1 after two seconds and is back to 0.05 at three.
			offset = Mathf.PingPong(Time.time * scrollSpeed, scrollLenght);
			renderer.material.SetTextureOffset (texname, new Vector2(offset, 0));
		}
	}
	else {
		if(around) {
			offset = Time.time * scrollSpeed;
			renderer.material.SetTextureOffset (texname, new Vector2(0, offset));
		}
		if(wave) {
			offset = Mathf.PingPong(Time.time * scrollSpeed, scrollLenght);
			renderer.material.SetTextureOffset (texname, new Vector2(0, offset));
		}
	}
  }

}
