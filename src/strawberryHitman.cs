/*
 * Stationary shooting enemy that casts one line behind it and one in front on each physics tick. A
 * hero behind starts a two-second turn ending in Flip, and a hero ahead starts a shoot animation
 * with a 2.5-second lockout. Stun and arrest halt both checks. A repeat stun restarts the stun
 * timer, and an arrest destroys the object after two seconds.
 */
using UnityEngine;
using System.Collections;

public class strawberryHitman : toon
{

	private bool heroDetected;
	private bool heroAhead;
	public bool turning = false;
	public bool shooting = false;
	public LayerMask heroLayer;
	private Transform behind;
	private Transform front;
	private strawGun Gun;
	public bool arrested = false;
	public bool stunned = false;
	private Animator anim;
	public AudioClip scream;
	public float stunLength = 3f;
	private AnimatorStateInfo aSI;

	void OnEnable ()
	{
		if (arrested) {
			Destroy (gameObject);
		}
		stunned = false;
		shooting = false;
		turning = false;
	}

	IEnumerator resetStates ()
	{
		yield return new WaitForSeconds (1f);
		stunned = false;
		shooting = false;
		turning = false;
	}

	void Awake ()
	{
		this.behind = this.transform.Find ("behindYou").transform;
		this.front = this.transform.Find ("shootHero").transform;
		this.Gun = this.transform.Find ("Gun").GetComponent<strawGun> ();
		anim = GetComponent<Animator> ();
	}

	void Start ()
	{

	}

	void FixedUpdate ()
	{
		// A stunned or arrested hitman neither turns nor shoots; shootHero checks both flags again
		// itself.
		if (!arrested && !stunned) {
			this.detectHero ();
			this.shootHero ();
		}
		if(stunned && !arrested){
			// This re-triggers the stun animation whenever the animator has left the stunned state
			// during the stun.
			aSI = anim.GetCurrentAnimatorStateInfo(0);
			if(!aSI.IsName("Base Layer.stunned")){
				anim.SetTrigger("stun");
			}
		}

	}

	void detectHero ()
	{
		heroDetected = Physics2D.Linecast (transform.position, behind.position, heroLayer);
		// turning stops a second turnWait from starting while one is running.
		if (heroDetected && !turning) {
			StartCoroutine ("turnWait");
		}
	}

	void playFire(){
		Gun.Fire();
	}

	void shootHero ()
	{
		heroAhead = Physics2D.Linecast (transform.position, front.position, heroLayer);
		if (heroAhead && !turning && !shooting && !stunned && !arrested) {
			StartCoroutine ("shootWait");
		}	
	}
	
	IEnumerator turnWait ()
	{
		turning = true;
		anim.SetTrigger ("turn");
		yield return new WaitForSeconds (2);
		if (!arrested) {
			Flip ();
		}	
		turning = false;
	}	

	IEnumerator shootWait ()
	{
		if (!arrested) {
			shooting = true;
			anim.SetTrigger ("shoot");
			yield return new WaitForSeconds (2.5f);
			shooting = false;
		}
	}

	public void Arrested ()
	{
		// turnWait is stopped so no turn runs after arrest; StopCoroutine by name works because it
		// was started by name.
		StopCoroutine ("turnWait");
		StartCoroutine ("destroyBerry");
		arrested = true;
		this.transform.Find ("backCatch").gameObject.SetActive (false);
	}

	IEnumerator destroyBerry ()
	{
		yield return new WaitForSeconds (2f);
		Destroy (this.gameObject);
	}

	public void stun ()
	{
		if (arrested) {
			return;
		}
		
		if (stunned) {
			StopCoroutine ("stunActive");
		} else {
			AudioSource.PlayClipAtPoint (scream, transform.position, 2f);
		}
		// An interrupted turnWait leaves turning set, and stunActive clears it when the stun ends.
		StopCoroutine ("turnWait");
		StartCoroutine ("stunActive");
	}
	
	public IEnumerator stunActive ()
	{	
		anim.SetTrigger ("stun");
		stunned = true;
		yield return new WaitForSeconds (stunLength);
		anim.SetTrigger ("free");
		stunned = false;
		anim.SetTrigger("free");
		turning = false;
	}
}
