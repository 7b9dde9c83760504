using UnityEngine;

/// <summary>
/// Pauses the game with the Pause button, and keeps the words, the portrait and the talk box inside
/// the camera's letterboxed view.
/// </summary>
public class guiManager : MonoBehaviour {
	public bool paused = false;
	Transform[] talkParts;
	Vector3[] partPositions;
	Vector3[] partScales;

	void Awake () {
		// Children 0 and 1 are the words and the portrait, as textOverhead expects; their positions
		// and sizes are laid out for a full 16:9 view.
		talkParts = new Transform[]{transform.GetChild(0), transform.GetChild(1), transform.Find("GUI_Speech_TalkBox")};
		partPositions = new Vector3[talkParts.Length];
		partScales = new Vector3[talkParts.Length];
		for (int i = 0; i < talkParts.Length; i++) {
			partPositions[i] = talkParts[i].localPosition;
			partScales[i] = talkParts[i].localScale;
		}
	}

	void Update () {
		if (Input.GetButtonDown ("Pause")) {
			paused = !paused;
			// A time scale of 0 stops physics, FixedUpdate and timed waits.
			Time.timeScale = paused ? 0f : 1f;
		}
	}

	/// <summary>
	/// Maps each part from the full view into the camera's rect.
	/// </summary>
	public void updateTalkBox () {
		Rect r = Camera.main.rect;
		for (int i = 0; i < talkParts.Length; i++) {
			talkParts[i].localPosition = new Vector3(r.x + partPositions[i].x * r.width, r.y + partPositions[i].y * r.height, partPositions[i].z);
			talkParts[i].localScale = new Vector3(partScales[i].x * r.width, partScales[i].y * r.height, partScales[i].z);
		}
	}
}
