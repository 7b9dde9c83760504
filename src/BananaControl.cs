/*
 * Drives the player character. Each physics step, horizontal input ramps the speed, sets the
 * velocity, flips the facing and applies any queued jump. Each frame, a ground linecast updates
 * grounded, a Jump press queues a jump, and releasing Jump cuts the climb short. Update also
 * records how far the object under the ground line moved, and LateUpdate adds that movement to the
 * player so it rides platforms. Awake reads gun and cuffs state from progressStorage on "_GUI",
 * which Start and FixedUpdate turn into visible objects. transferPause and enterDoor set timed
 * flags that other scripts can read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BananaControl : toon {
	heroHealth Health;
	public float maxSpeed = 10f;
	public float speed;
	public float acc = 0.5f;
	float dir = 1f;
	public float jumpForce = 300f;
	public float shiftJumpForce = 350f;
	public bool canJump = true;

	private Animator anim;

	[HideInInspector]
	public bool grounded = false;
	public Transform groundCheck;
	public LayerMask whatIsGround;
	public LayerMask killLayers;

	public bool canTransfer = false;
	float lastTransfer;
	public float graceTransferTime;

	public bool gunOut = false;

	Transform currentPlatform;
	
	GameObject gun;
	GameObject hand;
	Vector3 currentPlatformDelta = Vector3.zero;
	Vector3 lastPlatformPosition = Vector3.zero;

	public AudioClip[] jumpClips;
	[HideInInspector]
	public bool jump;
	Vector2 jumpStart;

	[HideInInspector]
	public bool holdFire = false;

	progressStorage progStorage;
	AudioSource stepLeft, stepRight;

	GameObject cuffs;

	[HideInInspector]
	public bool cuffsOut = false;
	[HideInInspector]
	public bool doorWait = false;
	public float doorWaitTime = 2f;

	guiManager gManager;

	// Use this for initialization
	void Awake () {
		Health = GetComponent<heroHealth> ();
		// This replaces any inspector value, so canTransfer comes back one second after each
		// transferPause.
		graceTransferTime = 1.0f;
		GameObject gui = GameObject.Find ("_GUI");
		progStorage = gui.GetComponent <progressStorage>();
		gManager = gui.GetComponent<guiManager>();
		stepLeft = GameObject.Find ("/Character/stepLeft").GetComponent<AudioSource>();
		stepRight = GameObject.Find ("/Character/stepRight").GetComponent<AudioSource>();
		// Restores saved pickups, so a gun or cuffs collected earlier show again on every load.
		gunOut = progStorage.gun;
		cuffsOut = progStorage.cuffs;
		gun = transform.Find ("bananaGun").gameObject;
		hand = transform.Find ("accessories_1").gameObject;
		cuffs = transform.Find ("cuffs").gameObject;
	}

	void Start () {
		anim = GetComponent<Animator>();
		if(cuffsOut){
			turnOnCuffs();
		}else{
			hideCuffs();
		}
	}

	public void turnOnCuffs(){
		cuffsOut = true;
		cuffs.SetActive (true);
	}
	public void hideCuffs(){
		cuffs.SetActive (false);
		cuffsOut = false;
	}

	void FixedUpdate () {
		anim.SetFloat ("vSpeed", rigidbody2D.velocity.y);
		float h = Input.GetAxis ("Horizontal");

		if (h > 0) {
			dir = 1f;
		} else if (h<0){
			dir = -1f;
		}

		// Speed ramps up by acc each physics step and stops growing once one more acc would pass
		// maxSpeed.
		if (speed + acc <= maxSpeed) {
			speed += acc;
		} 

		// Footstep volume follows stick deflection: full input gives 0.4, half gives 0.2, and no
		// input silences both steps.
		stepLeft.volume = 0.4f * Mathf.Abs (h);
		stepRight.volume = 0.4f * Mathf.Abs (h);

		if (Mathf.Abs (h) > 0) {
			anim.SetFloat ("Speed", Mathf.Abs (h));
			rigidbody2D.velocity = new Vector2 (h * speed, rigidbody2D.velocity.y);
		} else {
			// Resetting here makes every new press start the ramp again. With acc 0.5 and maxSpeed
			// 10, speed is 0.5 on the first step and reaches 10 after 20 steps.
			speed = 0f;
			rigidbody2D.velocity = new Vector2(0f, rigidbody2D.velocity.y);
			anim.SetFloat ("Speed", Mathf.Abs (0));
		}

		if (h > 0 && !facingRight) {
			Flip ();
		} else if (h < 0 && facingRight) {
			Flip ();
		}

		// Update sets jump and it is consumed here, so the force is added once inside a physics
		// step. Zeroing vertical velocity first means a jump started while moving vertically gets
		// the same push from zero. jumpClips is expected to hold at least one clip.
		if(jump){
			anim.SetBool("Ground", false);
			if(rigidbody2D.velocity.y != 0){
				jumpStart = new Vector2(rigidbody2D.velocity.x, 0);
				rigidbody2D.velocity = jumpStart;
			}
			int jumpClip = Random.Range(0, jumpClips.Length);
			AudioSource.PlayClipAtPoint(jumpClips[jumpClip], transform.position, 0.5f);
			rigidbody2D.AddForce(new Vector2(0, jumpForce));
			jump = false;
		}

		// This runs every step, so setting gunOut elsewhere swaps the hand and gun on the next
		// physics step.
		if (gunOut) {
			gun.SetActive (true);
			hand.SetActive (false);
		} else {
			gun.SetActive (false);
			hand.SetActive (true);
		}
	}

	void Update(){
		if (!grounded) {
			grounded = Physics2D.Linecast (transform.position, groundCheck.position, whatIsGround);
			// On the first frame the ground line hits after being airborne, both step clips play
			// once as a landing sound.
			if (grounded && stepLeft) {
				AudioSource.PlayClipAtPoint (stepLeft.clip, transform.position, 0.5f);
				AudioSource.PlayClipAtPoint (stepRight.clip, transform.position, 0.5f);
			}
			
		} else {
			grounded = Physics2D.Linecast (transform.position, groundCheck.position, whatIsGround);
		}
		anim.SetBool ("Ground", grounded);
		if (!grounded && Input.GetButtonUp ("Jump")) {

			// Letting go of Jump while still rising zeroes the upward speed, so a tap gives a
			// short hop.
			if (rigidbody2D.velocity.y > 0) {
				Vector2 jumpStart = new Vector2 (rigidbody2D.velocity.x, 0);
				rigidbody2D.velocity = jumpStart;
			}
		}

		if (grounded && Input.GetButtonDown ("Jump") && !gManager.paused) {
			jump = true;
		}

		// When the line hits something other than currentPlatform, that object becomes current and
		// its baseline resets, so the first delta on it is zero. With no hit, the last platform
		// stays current.
		List<Transform>  hitTransform = new List<Transform>();
		bool stillInCollider = false;
		RaycastHit2D hit = Physics2D.Linecast (transform.position, groundCheck.position, whatIsGround);
		if (hit.transform != null){ 
			hitTransform.Add(hit.transform);
			if (currentPlatform == hit.transform){
				stillInCollider = true;
			}
		} 
		
		if (!stillInCollider){
			foreach (Transform obstacle in hitTransform){
				currentPlatform = obstacle;
				lastPlatformPosition = currentPlatform.position;
			}
		}

		if (currentPlatform != null) {
			// This is the platform's movement since the previous frame. For example, a platform
			// going from x 3.0 to 3.2 gives a delta of 0.2.
			currentPlatformDelta = currentPlatform.position - lastPlatformPosition;
			lastPlatformPosition = currentPlatform.position;        
		}
		
		if (Time.time > lastTransfer + graceTransferTime) {
			canTransfer = true;
		}
		
	}
	
	void LateUpdate() {
		if ((currentPlatform) && 
		    (! currentPlatform.GetComponent<Rigidbody2D>()) && 
		    (grounded)){
			// The delta is applied only when grounded and only for platforms without a
			// Rigidbody2D.
			transform.position+=currentPlatformDelta;
		}
	}

	public void transferPause(){
		lastTransfer = Time.time;
		canTransfer = false;
	}

	/// <summary>
	/// doorWait stays true for doorWaitTime seconds, after which the doorPause coroutine clears it.
	/// </summary>
	public void enterDoor(){
		doorWait = true;
		StartCoroutine ("doorPause");
	}

	IEnumerator doorPause(){
		yield return new WaitForSeconds (doorWaitTime);
		doorWait = false;
	}

}
