/*
 * Acts as a save and heal point. When the player enters its trigger, it stands up, refills the
 * hero's life and shows a speech bubble. Each Fire1 press while the player is inside stores
 * respawn data in progressStorage and steps through the current conversation. Leaving resets the
 * dialogue and makes it sit again.
 */
using UnityEngine;

public class milkyAI: textOverhead
{

	private bool entered;
	private bool firstEnter;
	private Animator anim;
	private GameObject player;
	private progressStorage progStorage;
	public GameObject spawnLevel;
	public int currentConv;
	private Animator speechBubbleBounce;
	private GameObject speechBubble;
	public AudioClip refillClip;
	public AudioClip saveClip;
	private AnimatorStateInfo aSI;

	void Awake ()
	{
		GameObject gui = GameObject.Find ("_GUI");
		progStorage = gui.GetComponent<progressStorage> ();
		anim = this.gameObject.GetComponent<Animator> ();
		this.charNum = 7;
		speechBubbleBounce = GameObject.Find ("talkRange").GetComponent<Animator> ();
		speechBubble = GameObject.Find ("talkRange/indicatearrow");
		speechBubble.SetActive (false);
	}

	void OnEnable ()
	{ 
		entered = false;
		firstEnter=false;
	}

	void Update ()
	{
		// firstEnter makes this run once per visit; OnEnable and OnTriggerExit2D clear it.
		if (entered && !firstEnter) {
			anim.SetTrigger ("stand");
			firstEnter = true;
			player.GetComponent<heroHealth> ().refillLife ();
			if (refillClip) {
				AudioSource.PlayClipAtPoint (refillClip, transform.position, .5f);
			}
			turnOnIndicator ();
		}
		if (Input.GetButtonDown ("Fire1") && entered && !gManager.paused) {
			progStorage.spawnPoint = transform;
			// The respawn spot is one unit above this character.
			progStorage.spawnVect = transform.position + Vector3.up;
			progStorage.spawnLevel = this.spawnLevel;
			progStorage.spawnZoom = GameObject.Find ("CameraMain").GetComponent<Camera> ().orthographicSize;
			progStorage.spawnTrack = GameObject.Find ("CameraMain").GetComponent<CameraControl> ().currentTrack;
			// i counts the text boxes shown so far; once it passes the last one, the box is reset
			// instead. The save sound plays only with the first box.
			if (i < convr.textboxes.Length) {
				if (i == 0 && saveClip) {
					AudioSource.PlayClipAtPoint (saveClip, transform.position, .5f);
				}
				dialogue.text = convr.textboxes [i].name + ":\r\n" + convr.textboxes [i].dialogue;
				portraitTexture.texture = charStorage.portraits [convr.textboxes [i].portrait];
				i++;
				talkBox.SetActive (true);
				words.SetActive (true);
				portrait.SetActive (true);
				talking = true;		
			} else {
				resestTextBox ();
			}
		}
		if(!entered){
			aSI = anim.GetCurrentAnimatorStateInfo(0);
			// Sitting is triggered only once the standing idle state is current.
			if(aSI.IsName("Base Layer.Idle_standing")){
				anim.SetTrigger("sit");
			}
		}
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		// This runs for any collider, before the tag check, so the conversation is picked from
		// currentConv on every entry.
		this.convr = this.toon.conversations [currentConv];
		if (col.gameObject.tag == "Player") {
			entered = true;
			player = col.gameObject;
			canTalk = true;
			// holdFire stays true while the player is in range and is cleared on exit.
			col.gameObject.GetComponent<BananaControl> ().holdFire = true;
		}
	}

	
	void OnTriggerExit2D (Collider2D col)
	{
		if (col.gameObject.tag == "Player") {
			anim.SetTrigger("sit");
			entered = false;
			firstEnter=false;
			turnOffIndicator();
			resestTextBox ();
			col.gameObject.GetComponent<BananaControl> ().holdFire = false;
		}
	}
	
	void turnOffIndicator ()
	{
		speechBubble.SetActive (false);
		speechBubbleBounce.enabled = false;
	}
	
	void turnOnIndicator(){
		speechBubble.SetActive (true);
		speechBubbleBounce.enabled = true;
	}
}
