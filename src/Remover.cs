/*
 * Kills the player through heroHealth when it enters the trigger, and destroys any other entering
 * object.
 */
using UnityEngine;

public class Remover : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D col){

		if (col.gameObject.tag == "Player") {
			col.gameObject.GetComponent<heroHealth>().killHero();
		} else {
			Destroy (col.gameObject);
		}
	}
}
