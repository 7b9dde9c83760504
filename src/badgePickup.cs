/*
 * Badge pickup: on Player contact it plays its sound, stores the badge in progressStorage, lets
 * heroHealth raise max HP, then deactivates itself.
 */
using UnityEngine;

public class badgePickup : pickups {

	progressStorage progStorage;
	// Use this for initialization
	void Start () {
		
		GameObject progStore = GameObject.Find("/_GUI");
		progStorage = progStore.GetComponent<progressStorage>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		//Collect Badge
		if (col.gameObject.tag == "Player") {
			playSound(col.gameObject.transform.position);
			progStorage.badge = true;
			// gotBadge adds one to maxhp, fills hp to it and saves the new maximum.
			col.gameObject.GetComponent<heroHealth>().gotBadge();
			gameObject.SetActive(false);
		}
	}
}
