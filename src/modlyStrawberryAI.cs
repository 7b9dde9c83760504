/*
 * Drives a boss that walks back and forth between startSpot and walkToSpot, placing itself by
 * elapsed time. It pauses throwPause seconds at each end and triggers a toss. While Stop or
 * Shocked is set, it freezes and shifts startTime so the walk resumes where it left off. Shocks
 * from getShocked cost one of three hit points. stopShock ends each shock and, at zero, reports
 * the death to lControl. moldyStartRange sets Stop as the player leaves or enters range.
 */
using UnityEngine;
using System.Collections;

public class modlyStrawberryAI : MonoBehaviour
{

    public Transform startSpot;
    public Transform walkToSpot;
    public Rigidbody2D strawberryThrow;
    private float lastThrowTime;
	public Transform throwSpot;
	public Transform throwAt;
	public float throwPause = 2f;
	public float throwSpeed = 1.5f;
	private float journeyLength;
	private float startTime;
	private bool backwards=false;
	public float speed=1f;
	public float throwForce = 40f;
	public bool inStompRange = false;
	private float lastStompTime;
	private bool canStomp = false;
	private bool isStomping = false;
	public bool Stop = false;
	public bool firstStop = false;
	public bool Shocked = false;
	public int shockTime = 3;
	private float waitTime;
	private float lastWaitTime;
	public GameObject moldyActiveRange;
	public GameObject lightningTurrets;
	public GameObject labScene;
	public levelController lControl;
	private Animator anim;
	private Animator labAnim;
	private progressStorage progStorage;
	private int hp = 3;
	public AudioClip[] moldClips;
	private AudioSource aud;
	
	void Start ()
	{
		GameObject gui = GameObject.Find ("_GUI");
		progStorage = gui.GetComponent<progressStorage> ();
		startTime = Time.time;
		journeyLength = Vector2.Distance (startSpot.position, walkToSpot.position);
		anim = GetComponent<Animator> ();
		// Backdating by throwPause lets the walk start at once instead of waiting out a full
		// pause.
		lastThrowTime = Time.time - this.throwPause;
		lastStompTime = Time.time - this.throwPause;
		if (Stop) {
			firstStop = true;
			// The first stopped frame counts the wait from here, not from time 0.
			lastWaitTime = Time.time;
		}
		transform.position = this.startSpot.position;
		labAnim = labScene.GetComponent<Animator> ();
		// A cleared boss starts dead and Shocked, so Update never moves it.
		if (progStorage.moldyCleared) {
			hp=0;
			anim.Play("deadIdle");
			labAnim.Play("labGone");
			Shocked=true;
		}
        aud = GetComponent<AudioSource>();
        // moldClips needs at least five entries: 0 shock, 1 death, 2 walking, 3 throw and 4 stomp,
        // as used below.
        aud.clip = moldClips[2];
        aud.playOnAwake = false;
        aud.loop = false;
    }

	void OnEnable ()
	{
		if (hp <= 0) {
			anim.Play("deadIdle");
			labAnim.Play("labGone");
		}
		
	}
	
	void Update ()
	{
		if (!Stop && !Shocked) {
			if (firstStop) {
				firstStop = false;
				waitTime = 0;
			}
			float distCovered = (Time.time - startTime) * speed;
			// Example: with speed 1 and a 4-unit path, fracJourney is 0.5 after 2 seconds.
			float fracJourney = distCovered / journeyLength;
			if (Time.time > lastThrowTime + throwPause) {
				if (!backwards) {
					anim.SetFloat ("Speed", fracJourney);
				} else {
					anim.SetFloat ("Speed", fracJourney * -1);
				}
				// At an end, the direction swaps, Flip restarts the clock and the pause begins;
				// the Toss trigger is skipped during a stomp.
				if (fracJourney >= 1) {
					if (!backwards) {
						backwards = true;
						if (!isStomping) {
							anim.SetTrigger ("Toss");
						}
						Flip ();
					} else {
						backwards = false;
						if (!isStomping) {
							anim.SetTrigger ("Toss");
						}
						Flip ();
					}
					lastThrowTime = Time.time;
					fracJourney = 0;
				}
                if (Time.time > lastStompTime + throwPause)
                {
                    canStomp = true;
                    // inStompRange is set from outside and cleared here, so there is at most one
                    // stomp per throwPause.
                    if (inStompRange)
                    {
                        aud.Stop();
                        AudioSource.PlayClipAtPoint(moldClips[4], transform.position, .6f);
                        anim.SetTrigger("Stomp");
                        inStompRange = false;
                        lastStompTime = Time.time;
                    }
                }
                else
                {
                    canStomp = false;
                }
				if (!backwards) {
                    if (!aud.isPlaying)
                    {
                        aud.Play();
                    }
                    transform.position = Vector2.Lerp (startSpot.position, walkToSpot.position, fracJourney);
				} else {
                    if (!aud.isPlaying)
                    {
                        aud.Play();
                    }
                    transform.position = Vector2.Lerp (walkToSpot.position, startSpot.position, fracJourney);
				}
			
			} else {
				// This equals startTime = Time.time: during the pause the clock is held at now, so
				// walking resumes from fraction 0.
				startTime += Time.time - startTime;
			}
		} else {
			anim.SetFloat("Speed",0);
			// The first stopped frame adds nothing because lastWaitTime is stale. Later frames add
			// the time since the previous frame, so 1.5 s stopped moves startTime 1.5 s later and
			// leaves distCovered unchanged.
			if(!firstStop){
				waitTime=0;
				startTime += waitTime;
			}else{
				waitTime=Time.time-lastWaitTime;
				startTime+=waitTime  ;
			}
			lastWaitTime=Time.time;
			firstStop=true;
		}
	}
	
	void Flip ()
	{
		startTime = Time.time;
		journeyLength = Vector2.Distance (walkToSpot.position, startSpot.position);
	}
	
	
	void ThrowBaddie ()
	{
        aud.Stop();
        AudioSource.PlayClipAtPoint(moldClips[3], transform.position); 
		// The force is (throwAt − throwSpot) / throwSpeed × throwForce: a target 3 units to the
		// right, with speed 1.5 and force 40, gives 80 on x.
		Vector3 diff = this.throwSpot.position - this.throwAt.position;
		diff = diff * -1;
		diff = (diff / this.throwSpeed);
		Rigidbody2D strawberryClone = (Rigidbody2D)Instantiate (strawberryThrow, throwSpot.position, Quaternion.identity);
		strawberryClone.AddForce (new Vector2 (diff.x, diff.y) * throwForce);
		strawberryClone.transform.parent = this.transform.parent;
	}
	
	void stompDamageOn ()
	{
		isStomping = true;
	}
	
	void stompDamageOff ()
	{
		isStomping = false;
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "Player") {
			Stop = false;
		}
	}
	
	public void getShocked ()
	{
        Shocked = true;
		aud.Stop();
        AudioSource.PlayClipAtPoint(moldClips[0], transform.position, .4f);
        anim.SetTrigger ("Shock");
		labAnim.SetTrigger ("Shock");
		StartCoroutine ("resumeShock");
		// With hp starting at 3, the third shock makes stopShock run the death branch.
		hp--;
    }
	
	IEnumerator resumeShock ()
	{
		yield return new WaitForSeconds (this.shockTime);
		stopShock ();
	}
	
	public void stopShock ()
	{
		anim.SetTrigger ("stopShock");
		labAnim.SetTrigger ("stopShock");
		lightningTurrets.GetComponent<Animator> ().SetTrigger ("stop");
		// At zero hp, Shocked stays true, so the boss stays frozen after dying.
		if (hp > 0) {
			Shocked = false;
		}
		if (hp <= 0) {
			if (lControl != null) {
				lControl.enemyDead ();
			}
            aud.Stop();
			AudioSource.PlayClipAtPoint (moldClips[1], transform.position, .3f);
            anim.SetTrigger ("die");
			labAnim.SetTrigger ("run");
		}
	}
}
