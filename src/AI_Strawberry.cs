/*
 * Patrols a ground enemy, speeding up when the hero is in its forward sight line and turning at
 * ledges, all from FixedUpdate. Attack, stun and Arrested are called from outside. Each starts a
 * named coroutine that later clears its flag, and the berry stands still while any flag is set. An
 * arrest destroys the object after two seconds.
 */
using UnityEngine;
using System.Collections;

public class AI_Strawberry : toon
{

	public float initSpeed = 2f;
	public float scaredSpeed = 5f;
	public LayerMask turnLayers;
	public LayerMask groundLayers;
	private Transform edgeCheck;
	private Transform heroCheck;
	private Transform groundCheck;
	/// <summary>
	/// detectHero resets this every physics tick to initSpeed or scaredSpeed, and it is then zeroed
	/// if the berry is busy.
	/// </summary>
	private float moveSpeed;
	public LayerMask heroLayer;
	private bool heroDetected;
	private bool grounded;
	public bool arrested = false;
	private bool attacking = false;
	private bool stunned = false;
	public float stunLength = 3f;
	public levelController lControl;
	public AudioClip[] attackClips;
	public AudioClip scream;
	private Animator anim;

	void Awake ()
	{
		this.edgeCheck = this.transform.Find ("edgeCheck").transform;
		this.heroCheck = this.transform.Find ("heroCheck").transform;
		this.groundCheck = this.transform.Find ("groundCheck").transform;
	}

	void Start ()
	{
		moveSpeed = initSpeed;
		anim = GetComponent<Animator> ();
	}

	void OnEnable ()
	{
		if (arrested) {
			// An arrested berry that is enabled again is removed instead of resuming its patrol.
			Destroy (gameObject);
		}
		attacking = false;
		stunned = false;
	}
	
	void FixedUpdate ()
	{
		// grounded must be set before detectEdge runs, so the ledge test in the same tick uses
		// fresh data.
		grounded = Physics2D.Linecast (transform.position, groundCheck.position, groundLayers);
		this.detectHero ();
		this.detectEdge ();
		// This must come after detectHero, which would otherwise overwrite the zero with a walking
		// speed.
		if (arrested || attacking || stunned) {
			moveSpeed = 0;		
		}
		// The sign of localScale.x sets the direction: a scale of 1 and a speed of 2 give an x
		// velocity of -2, and the vertical velocity is kept.
		rigidbody2D.velocity = new Vector2 (this.transform.localScale.x * - moveSpeed, rigidbody2D.velocity.y);
		anim.SetFloat ("Speed", Mathf.Abs (moveSpeed));
	}

	void detectHero ()
	{
		heroDetected = Physics2D.Linecast (transform.position, heroCheck.position, heroLayer);
		if (heroDetected) {
			moveSpeed = scaredSpeed;
		} else {
			moveSpeed = initSpeed;
		}
	}

	public void Attack ()
	{
		if (!arrested && !stunned) {
			attacking = true;
			if (attackClips.Length > 0) {
				int randomNumber = Random.Range (0, attackClips.Length);
				AudioSource.PlayClipAtPoint (attackClips [randomNumber], transform.position, 1);
			}

			this.gameObject.GetComponent<Animator> ().SetTrigger ("Attack");
			// The break means only the first particle system found among the children is played.
			foreach (ParticleSystem particle in GetComponentsInChildren<ParticleSystem>()) {
				particle.Play ();
				break;
			}
			// Started by name; after 0.8 seconds it calls Flip and clears attacking.
			StartCoroutine ("attackWait");
		}
	}

	IEnumerator attackWait ()
	{
		yield return new WaitForSeconds (.8f);
		this.Flip ();
		attacking = false;
	}

	void detectEdge ()
	{
		Collider2D[] turnArea = Physics2D.OverlapPointAll (edgeCheck.position, groundLayers);
		int length = turnArea.Length;
		// An empty overlap at edgeCheck means there is no ground ahead, and requiring grounded
		// keeps an airborne berry from turning.
		if (length == 0 && grounded) {
			this.Flip ();
		}
	}

	public void Arrested ()
	{
		StartCoroutine ("destroyBerry");
		arrested = true;
		this.transform.Find ("backCatch").gameObject.SetActive (false);
		if (this.transform.Find ("frontAttack")) {
			this.transform.Find ("frontAttack").gameObject.SetActive (false);
		}
	}

	IEnumerator destroyBerry ()
	{
		yield return new WaitForSeconds (2f);
		if (lControl != null) {
			lControl.enemyDead ();
		}
		Destroy (this.gameObject);
	}

	void OnDestroy ()
	{
		if (lControl != null) {
		}
	}

	public void stun ()
	{
		if (arrested) {
			return;
		}

		// A second stun restarts the timer instead of stacking, and the scream plays only on the
		// first stun.
		if (stunned) {
			StopCoroutine ("stunActive");
		} else {
			AudioSource.PlayClipAtPoint (scream, transform.position);
		}

		StartCoroutine ("stunActive");
	}

	public IEnumerator stunActive ()
	{

		if (this.transform.Find ("frontAttack")) {
			this.transform.Find ("frontAttack").gameObject.SetActive (false);
		}

		anim.SetTrigger ("stun");
		stunned = true;
		yield return new WaitForSeconds (stunLength);
		// An arrest during the stun keeps the front attack off.
		if (!arrested && this.transform.Find ("frontAttack")) {
			this.transform.Find ("frontAttack").gameObject.SetActive (true);
		}
		anim.SetTrigger ("free");
		stunned = false;
	}
}
