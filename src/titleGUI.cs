/*
 * Title screen that draws a credit label near the bottom-left. Pause quits, and Jump, Fire1 or
 * Return loads scene index 1.
 */
using UnityEngine;

public class titleGUI : MonoBehaviour {
	public GUIStyle gStyle;

	void OnGUI(){
		GUI.Label (new Rect (10.0f, Screen.height-50, 200, 200), "Created By: Jordan Vale", gStyle);

	}

	void Update(){
		if (Input.GetButtonDown ("Pause")) {
			Debug.Log ("Quit");
			Application.Quit();
		} else if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("Fire1") || Input.GetKeyDown("return")) {
			Application.LoadLevel(1);
		}
	}
}
