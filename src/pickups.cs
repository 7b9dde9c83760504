/*
 * Plays the optional pickup sound at half volume at a given position.
 */
using UnityEngine;

public class pickups : MonoBehaviour {
	public AudioClip sound;

	public void playSound(Vector3 player) {
		if (sound) {
			AudioSource.PlayClipAtPoint (sound, player, 0.5f);
		}
	}
}
