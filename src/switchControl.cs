/*
 * A bigProjectile hit turns on the parent Switch, then disables this collider so it fires once.
 */
using UnityEngine;

public class switchControl : MonoBehaviour {
	void OnCollisionEnter2D(Collision2D col) {
		if(col.gameObject.tag == "bigProjectile"){
			transform.parent.GetComponent<Switch>().turnOnSwitch();
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
	}
}
