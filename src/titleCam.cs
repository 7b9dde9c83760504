/*
 * Letterboxes or pillarboxes the camera to a 1920 by 1080 aspect ratio, and recomputes the
 * viewport whenever the screen size changes.
 */
using UnityEngine;

public class titleCam : MonoBehaviour {
	public int currentHeight;
	public int currentWidth;
	public float scalewidth = 1.0f;
	public float scaleheight = 1.0f;

	void Start () {
		scaleGUI ();
	}
	void Update () {
		if (currentHeight != Screen.height || currentWidth != Screen.width) {
			scaleGUI ();
			currentHeight = Screen.height;
			currentWidth = Screen.width;
		}
	}

	public void scaleGUI(){
		float ratio = 1920 / 1080f;
		float ratio2 = Screen.width / (float)Screen.height; //"/" float division
		
		// At 1280x1024 this gives 1.25 / 1.778 ≈ 0.703, a centred band with y 0.148. At 2560x1080
		// it gives 1.333, so the width is 0.75 and x is 0.125.
		scaleheight = ratio2 / ratio;
		
		if (scaleheight < 1) {
			
			Rect r = camera.rect;
			r.width = 1;
			r.height = scaleheight;
			r.x = 0;
			r.y = (1 - scaleheight) / 2;
			camera.rect = r;
		} else {
			
			scalewidth = 1 / scaleheight;
			
			Rect r = camera.rect;
			r.width = scalewidth;
			r.height = 1;
			r.x = (1 - scalewidth) / 2;
			r.y = 0;
			camera.rect = r;
		}
	}
}
