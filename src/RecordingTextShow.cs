/*
 * Draws recording_img in my_rect, in screen pixels, on every OnGUI pass.
 */
using UnityEngine;
using DG.Tweening;
public class RecordingTextShow : MonoBehaviour {

	public Texture recording_img;
	public Rect my_rect;
	
	void OnGUI() {
		
		GUI.DrawTexture (my_rect, recording_img);
		
	}
}
