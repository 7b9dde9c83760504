/*
 * Damages the hero on trigger entry unless the hero is dead or still hurt.
 */
using UnityEngine;

public class flamethrower : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D col) {
		//Damage Player
		if ((col.gameObject.tag == "Player")&&
		    (!col.gameObject.transform.root.GetComponent<heroHealth>().dead)
			&&(!col.gameObject.transform.root.GetComponent<heroHealth>().hurt)) {
			// Passing the flame's transform makes takeDamage push the hero away from it.
			col.gameObject.transform.root.GetComponent<heroHealth>().takeDamage(transform);
		}
	}
}
