/*
 * Sets inStompRange on the parent's modlyStrawberryAI while the Player is inside this trigger.
 */
using UnityEngine;

public class moldyStomp : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			transform.parent.GetComponent<modlyStrawberryAI>().inStompRange = true;
		}
	}
	
	void OnTriggerExit2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			transform.parent.GetComponent<modlyStrawberryAI>().inStompRange = false;
		}
	}
}
