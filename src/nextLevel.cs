/*
 * Level-change trigger: on Player entry it starts the fade, activates the next level, records it
 * in progressStorage, sets the camera by the level's name, moves the hero to the spawn point and
 * deactivates the current level.
 */
using UnityEngine;

public class nextLevel : boardChanger {

	
	public Transform heroNextSpawnPoint;
	public GameObject nextLevelObject;
	public GameObject currentLevelObject;
	private screenFader faderControl;
	public int nextMinMaxXY;
	private progressStorage progStorage;
	// Use this for initialization
	void Awake () {
		faderControl = GameObject.Find("_screenFader").GetComponent<screenFader>();
		
		GameObject progStore = GameObject.Find("_GUI");
		progStorage = progStore.GetComponent<progressStorage>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			faderControl.transition = true;
			
			// Stored as currentLevel so heroHealth's respawn can deactivate it when spawning
			// elsewhere.
			nextLevelObject.gameObject.SetActive(true);
			
			//Set the current level for resets on the progress sotrage
			progStorage.currentLevel = nextLevelObject;
			
			setupCameraPosition(heroNextSpawnPoint.position, nextLevelObject.name);
			
			col.gameObject.transform.position = heroNextSpawnPoint.position;
			
			currentLevelObject.gameObject.SetActive(false);
		}
	}
}
