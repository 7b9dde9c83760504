/*
 * Fires banana projectiles with a cooldown of shotPause seconds. Shots are taken only while the
 * player has gunOut, holdFire is off and the GUI is not paused. A Fire1 press after the cooldown
 * fires at once, and a press during the cooldown is held in readyFire and fires when the cooldown
 * ends. Fire spawns and launches the projectile and returns the time used as the next cooldown
 * start.
 */
using UnityEngine;

public class BananaGun : MonoBehaviour {
	public Rigidbody2D banana;
	public float speed = 20f;
	public float shotPause = 1f;
	float lastShotTime;
	bool readyFire;
	BananaControl playerCtrl;
	Animator anim;
	public AudioClip[] shotClips;

	progressStorage progStorage;
	guiManager gManager;

	void Awake(){
		playerCtrl = transform.root.GetComponent<BananaControl> ();
		anim = transform.root.gameObject.GetComponent<Animator> ();
		GameObject gui = GameObject.Find ("_GUI");
		progStorage = gui.GetComponent <progressStorage>();
		gManager = gui.GetComponent<guiManager>();
	}

	void Start () {
		// Backdating lets the first press fire at once. With shotPause 1 at time 5, lastShotTime
		// is 4, so a press at 5.01 fires.
		lastShotTime = Time.time-shotPause;
	}
	
	// Update is called once per frame
	void Update () {
		if (playerCtrl.gunOut && !playerCtrl.holdFire && !gManager.paused) {
			if(Input.GetButtonDown("Fire1") && Time.time < (lastShotTime + shotPause)){
				readyFire = true;
			}

			if (readyFire && Time.time > (lastShotTime + shotPause)) {
				lastShotTime = Fire ();
				readyFire = false;
			}
			if (Input.GetButtonDown ("Fire1") && Time.time > 
				(lastShotTime + shotPause)) {
				lastShotTime = Fire ();
			}
		}
	}

	float Fire(){
		anim.SetTrigger ("Shoot");
		if (playerCtrl.facingRight) {
			Rigidbody2D bananaIns = Instantiate (banana, transform.position, Quaternion.identity) as Rigidbody2D;
			bananaIns.velocity = new Vector2 (speed, 0);
			// The shot is parented under the current level object, so it is grouped with that
			// level.
			bananaIns.transform.parent = progStorage.currentLevel.transform; 
		} else {
			Rigidbody2D bananaIns = Instantiate (banana, transform.position, Quaternion.identity) as Rigidbody2D;
			bananaIns.transform.localScale = new Vector3(-1.0f,1.0f,1.0f);
			bananaIns.velocity = new Vector2(-speed,0);
			bananaIns.transform.parent = progStorage.currentLevel.transform; 
		}

		if(shotClips.Length > 0){
			int shotClip = Random.Range(0, shotClips.Length);
			AudioSource.PlayClipAtPoint(shotClips[shotClip], transform.position);
		}

		//THIS LINE MAKES THE PARTICLE EFFECT BY THE GUN PLAY
		GetComponent<ParticleSystem>().Play(false);
		return Time.time;
	}
}
