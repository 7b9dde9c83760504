/*
 * Damages the hero on contact, then adds a fixed push.
 */
using UnityEngine;

public class moldyStompDamage : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			col.gameObject.transform.GetComponent<heroHealth>().takeDamage(transform);
			// takeDamage skips hits during grace time, but this push still applies.
			Vector2 force = new Vector2(100,50);
			col.gameObject.transform.GetComponent<Rigidbody2D>().AddForce(force);
		}
	}
}
