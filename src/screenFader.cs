using UnityEngine;

/// <summary>
/// Full-screen black GUITexture: setting transition blacks the screen out at once, then it fades
/// back in.
/// </summary>
public class screenFader : MonoBehaviour {
	public float fadeSpeed = 1.5f;
	public bool transition = false;
	GUITexture fader;

	void Awake () {
		fader = GetComponent<GUITexture>();
	}

	void Update () {
		Color c = fader.color;
		if (transition) {
			c.a = 1f;
			transition = false;
		} else {
			c.a = Mathf.Max(0f, c.a - fadeSpeed * Time.deltaTime);
		}
		fader.color = c;
	}
}
