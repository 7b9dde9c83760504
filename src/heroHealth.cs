using UnityEngine;
using System.Collections;

/// <summary>
/// Hero health, badge display, grace time after hits, death and respawn through progressStorage.
/// </summary>
public class heroHealth : MonoBehaviour {
	private BananaControl bananaControl;
	
	[HideInInspector]
	public bool hurt;
	[HideInInspector]
	public bool dead;
	
	public float graceTime = 2;
	private float lastHitTime;
	public int  hp = 3;
	/// <summary>
	/// Overwritten in Awake from progressStorage so maximum health carries over between spawns.
	/// </summary>
	public int maxhp = 1;
	
	private Transform badge;
	private Animator badge2;
	
	private progressStorage progStorage;
	
	private Color fullAlpha = new Color(1.0f,1.0f,1.0f,1.0f);
	private Color emptyAlpha = new Color(1.0f,1.0f,1.0f,0.6f);
	
	private screenFader faderControl;
	
	private Transform cuffs;
	private CameraControl camControl;
	
	public AudioClip[] hurtClips;
	// Use this for initialization
	void Awake () {
		bananaControl = GetComponent<BananaControl>();
		
		badge = transform.FindChild("badgeSmall");
		badge2 = GameObject.Find("/Character/badgeSmall2").GetComponent<Animator>();
		cuffs = transform.FindChild("cuffs");
		
		GameObject progStore = GameObject.Find("_GUI");
		progStorage = progStore.GetComponent<progressStorage>();
		maxhp = progStorage.maxhp;
		badge.gameObject.SetActive(progStorage.badge);
		faderControl = GameObject.Find("_screenFader").GetComponent<screenFader>();
		camControl = GameObject.Find("CameraMain").GetComponent<CameraControl>();
	}
	
	void Start () {
		// Spawns one unit above the spawn point so the hero is not placed inside the ground.
		progStorage.spawnVect = progStorage.spawnPoint.position + Vector3.up;
		StartCoroutine("SpawnHero");
	}
	
	//unlocks the badge and sets max HP
	public void gotBadge() {
		// Each badge raises maximum health by one and stores it so later respawns keep it.
		maxhp ++;
		hp = maxhp;
		progStorage.maxhp = maxhp;
		badge.gameObject.SetActive(true);
	}
	
	public void refillLife() {
		hp = maxhp;
		// The badge only shows while more than one hit remains.
		if (hp > 1 && progStorage.badge) {
			badge.gameObject.SetActive(true);
		}
	}
	
	public void takeDamage(Transform enemy) {
		//if we aren't in grace time recovery from last hit and not dead
		//then take damage
		if ((Time.time > lastHitTime + graceTime)
		    &&(!dead)) {
			
			hurt = true;
			if (hurtClips.Length >0)  {
				int rand = Random.Range(0,hurtClips.Length);
				AudioSource.PlayClipAtPoint(hurtClips[rand],transform.position);
			}
			
			Vector3 direction;
			//"Bounce" off the thing we hit
			if (bananaControl.grounded == true) {
				//grounded directions
				direction = transform.position - enemy.position + Vector3.back*60 + Vector3.up*5;
			} else {
				//airborn directions
				direction = transform.position - enemy.position + Vector3.back*10;
			}
			rigidbody2D.AddForce(direction*60);
			
			lastHitTime = Time.time;
			
			//Turn on the particles on the stars
			GetComponent<ParticleSystem>().Play(false);
			
			hp--;
			
			//show or drop the badge depending on the remaining hp
			if (hp > 1 && progStorage.badge) {
				badge.gameObject.SetActive(true);
			} else if (hp == 1) {
				badge.gameObject.SetActive(false);
				if (progStorage.badge) {
					badge2.SetTrigger("badgeFall");
				}
			}
			//Activate flashing alpha
			fadeHero();
		}
	}
	
	void Update () {
		// Clamps health each frame in case something raised it above the maximum.
		if (hp > maxhp) {
			hp = maxhp;
		}
		
		// dead is checked so killHero and its respawn coroutine start only once per death.
		if (hp <= 0 && dead == false ) {
			killHero();
		}
		
		//Once the invincibility wears off revert back to full alpha
		if ((hurt == true)&&(Time.time > lastHitTime + graceTime)) {
			hurt = false;
			gameObject.GetComponent<SpriteRenderer>().color = fullAlpha;
		}
	}
	
	//Direct damage to hero has to be turned off during a spawn
	public void stopDamage() {
		// Reuses the hit grace window so the hero cannot be hurt for graceTime seconds after a
		// door or spawn.
		hurt = true;
		lastHitTime = Time.time;
		
		fadeHero();	
	}
	
	void fadeHero() {
		//make the hero translucent while the grace time lasts
		gameObject.GetComponent<SpriteRenderer>().color = emptyAlpha;
	}
	
	public void killHero() {
		dead = true;
		bananaControl.gunOut = false;
		//turn off all the sprites in the hero
		SpriteRenderer[] heroSprites = GetComponentsInChildren<SpriteRenderer>();
		foreach (SpriteRenderer s in heroSprites) {
			s.enabled = false;
		}
	
		// Input is disabled while dead; RespawnHero enables it again.
		gameObject.GetComponent<BananaControl>().enabled = false;
		
		cuffs.gameObject.SetActive(false);
		gameObject.GetComponent<Animator>().enabled = false;
		
		StartCoroutine("RespawnHero");
	}
	
	void setupSpawn () {
		//setup the hero for the spawn
		progStorage.spawnLevel.SetActive(true);
		
		
		// The level must be active before the camera and hero are placed in it.
		camControl.setupCameraPosition(progStorage.spawnVect, progStorage.spawnLevel.name, progStorage.spawnZoom);
		gameObject.transform.position = progStorage.spawnVect;
	}
	
	IEnumerator SpawnHero() {
		faderControl.transition = true;
		
		camControl.newTrack = progStorage.spawnTrack;
		
		setupSpawn();
		
		//turn on the character
		refillLife();
		
		dead = false;
		
		//Turn on whether the hero has cuffs
		if (progStorage.cuffs) {
			bananaControl.turnOnCuffs();
		} else {
			bananaControl.hideCuffs();
		}
		bananaControl.gunOut = progStorage.gun;
		
		//disable the old level
		if (progStorage.currentLevel != progStorage.spawnLevel) {
			progStorage.currentLevel.SetActive(false);
			progStorage.currentLevel = progStorage.spawnLevel;
		}
		
		yield return new WaitForSeconds(0.5f);
	}
	
	IEnumerator RespawnHero() {
		//wait for the fade causing transition of hero spawning
		yield return new WaitForSeconds(2.0f);
		faderControl.transition = true;
		
		camControl.newTrack = progStorage.spawnTrack;
		
		//wait for the switch to idle animation
		yield return new WaitForSeconds(0.5f);
		
		setupSpawn();
		
		//turn on the character
		refillLife();
		
		dead = false;
		// Re-enables control only after the hero sits at the spawn point with full life.
		gameObject.GetComponent<BananaControl>().enabled = true;
		//turn on all the sprites in the hero including the cuffs
		SpriteRenderer[] heroSprites = GetComponentsInChildren<SpriteRenderer>();
		foreach (SpriteRenderer s in heroSprites) {
			s.enabled = true;
		}
		
		if (progStorage.cuffs) {
			bananaControl.turnOnCuffs();
		} else {
			bananaControl.hideCuffs();
		}
		bananaControl.gunOut = progStorage.gun;
		
		//re-enable the animations
		gameObject.GetComponent<Animator>().enabled = true;
		
		//disable the old level
		if (progStorage.currentLevel != progStorage.spawnLevel) {
			progStorage.currentLevel.SetActive(false);
			progStorage.currentLevel = progStorage.spawnLevel;
		}
		
	}
	
}
