/*
 * Cuffs pickup: on Player contact it plays its sound, records the cuffs in progressStorage, shows
 * them on the hero and deactivates itself.
 */
using UnityEngine;

public class cuffPickup : pickups {

	progressStorage progStorage;
	// Use this for initialization
	void Start () {
		
		GameObject progStore = GameObject.Find("/_GUI");
		progStorage = progStore.GetComponent<progressStorage>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		//Collect Cuffs
		if (col.gameObject.tag == "Player") {
			playSound(col.gameObject.transform.position);
			progStorage.cuffs = true;
			// Shown now; heroHealth's spawn coroutines call turnOnCuffs again from the stored
			// flag.
			col.gameObject.GetComponent<BananaControl>().turnOnCuffs();
			gameObject.SetActive(false);
		}
	}
}
