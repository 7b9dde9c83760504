using UnityEngine;

/// <summary>
/// Bouncing arrow shown while the hero stands inside this trigger.
/// </summary>
public class indicatorArrow : MonoBehaviour {
	public GameObject arrow;
	private Animator arrowbounce;
	private bool entered = false;
	
	private BananaControl playerCtrl;
	private BoxCollider2D boxCollide;
	// Use this for initialization
	void Awake () {
		arrowbounce = gameObject.GetComponent<Animator>();
		
		playerCtrl = GameObject.Find("Character").GetComponent<BananaControl>();
		boxCollide = gameObject.GetComponent<BoxCollider2D>();
	}
	
	void Update () {
		//if the player is not within the boundaries of the indicator then turn it off
		if ((!boxCollide.OverlapPoint(playerCtrl.transform.position)) && (entered == true)) {
			turnOffIndicator();
			entered = false;
		}
	}
	
	////In position where the indicator is active; checked on every physics step in the trigger,
	////since the hero's centre is still outside the box on the step he first touches it
	///////////////////////////////////////////////
	void OnTriggerStay2D(Collider2D col) {

		//Turn the indicator on
		if ((col.gameObject.tag == "Player")&&(entered == false)) {
			turnOnIndicator();
			entered = true;
		}
	}
	
	void OnTriggerExit2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			
			turnOffIndicator();
			entered = false;
		}
	}
	////////////////////////////////////////////////
	
	//shuts off the current indicator
	void turnOffIndicator() {
		arrow.SetActive(false);
		arrowbounce.enabled = false;
	}
	
	//sets this indicator to active
	void turnOnIndicator() {
		arrow.SetActive(true);
		arrowbounce.enabled = true;
	}
}
