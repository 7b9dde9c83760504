using UnityEngine;

/// <summary>
/// Door trigger that moves the hero either to another level, swapping level objects and camera
/// limits, or to another spot in the same level.
/// </summary>
public class enterArea : boardChanger {
	public Transform heroNextSpawnPoint;
	public GameObject nextLevelObject;
	public GameObject currentLevelObject;
	private screenFader faderControl;
	private int nextMinMaxXY;
	public bool locked = false;
	
	public GameObject indicator;
	private SpriteRenderer indSprite;
	public Sprite sprArrow;
	public Sprite sprLock;
	
	public bool entered = false;
	
	private progressStorage progStorage;
	
	public AudioClip[] doorClips;
	
	void Awake  () {
		faderControl = GameObject.Find("_screenFader").GetComponent<screenFader>();
		
		if (indicator != null) {
			indSprite = indicator.GetComponent<SpriteRenderer>();
		}
		GameObject progStore = GameObject.Find("_GUI");
		progStorage = progStore.GetComponent<progressStorage>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			//If the door isn't locked and the hero isn't dead then activate an indicator with an arrow
			if ((col.gameObject.GetComponent<heroHealth>().dead == false)) {
				// entered stops the indicator being reset on repeated trigger events until the
				// hero leaves.
				if ((indicator != null)&&(entered == false)) {
					if (locked == true) {
						indSprite.sprite = sprLock;
					} else {
						indSprite.sprite = sprArrow;
					}
					turnOnIndicator(); 
					entered = true;
				}
				
				float verVal = Input.GetAxis("Vertical");
				// The door needs nearly full up input, so a slight up tilt while walking past does
				// not trigger it.
				if (verVal > 0.95f && locked == false) {
					//The player has entered the door
					if (nextLevelObject != null) { 
						//Level change required
						turnOffIndicator();
						// doorWait blocks a second trip while the hero is still coming out of the
						// previous door.
						if (col.gameObject.GetComponent<BananaControl>().doorWait == false) {
							faderControl.transition = true;
							// The next level is activated before the hero is placed and the old
							// one hidden, so the hero always has an active level under it.
							nextLevelObject.gameObject.SetActive(true);
							//Set the current level for resets on the progress sotrage
							progStorage.currentLevel = nextLevelObject;

							// Camera limits are found by the level object's name, which must be a
							// key in cameraStorage.levelMap.
							setupCameraPosition(heroNextSpawnPoint.position, nextLevelObject.name);


							col.gameObject.transform.position = heroNextSpawnPoint.position;
							currentLevelObject.gameObject.SetActive(false);
							col.gameObject.GetComponent<BananaControl>().enterDoor();
							
							
							if (doorClips.Length > 0) {
								int rand = Random.Range(0,doorClips.Length);
								AudioSource.PlayClipAtPoint(doorClips[rand],col.gameObject.transform.position);
							}
							
							//Limit damage during a door transition
							col.gameObject.GetComponent<heroHealth>().stopDamage();
						}
						// Reset even when doorWait blocked the trip, so the indicator can show
						// again on the next trigger.
						entered = false;
					} else {
						//Otherwise just a level door exit OR a shortcut path behind the wall
						turnOffIndicator();
						if (col.gameObject.GetComponent<BananaControl>().doorWait == false) {
							col.gameObject.transform.position = heroNextSpawnPoint.position;
							col.gameObject.GetComponent<BananaControl>().enterDoor();
							if (doorClips.Length > 0) {
								int rand = Random.Range(0,doorClips.Length);
								AudioSource.PlayClipAtPoint(doorClips[rand],col.gameObject.transform.position);
							}
						}
						entered = false;
					}
				}
			} else {
				//hero is dead. Shouldn't happen but to be safe. Use case could be touching a door while dying
				turnOffIndicator();
				entered = false;
			}
		}
	}
	
	void OnTriggerExit2D(Collider2D col) {
		if ((indicator != null)&&(col.gameObject.tag == "Player")) {
			turnOffIndicator();
			entered = false;
		}
	}
	
	void turnOffIndicator() {
		if (indicator != null) {
			indicator.SetActive(false);
		}
	}
	
	void turnOnIndicator() {
		indicator.SetActive(true);
	}
	
}
