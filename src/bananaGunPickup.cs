/*
 * Gun pickup: on Player contact it plays its sound, records the gun in progressStorage, arms the
 * hero and deactivates itself.
 */
using UnityEngine;

public class bananaGunPickup : pickups {

	progressStorage progStorage;
	// Use this for initialization
	void Start () {
		
		GameObject progStore = GameObject.Find("/_GUI");
		progStorage = progStore.GetComponent<progressStorage>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		//Collect Gun
		if (col.gameObject.tag == "Player") {
			playSound(col.gameObject.transform.position);
			progStorage.gun = true;
			// Armed directly for now; heroHealth's spawn coroutines restore gunOut from the stored
			// flag.
			col.gameObject.GetComponent<BananaControl>().gunOut = true;
			gameObject.SetActive(false);
		}
	}
	
}
