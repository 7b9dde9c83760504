/*
 * Shows a bouncing indicator while the player stands in this trigger. It hides the indicator
 * whenever the textOverhead on the same object reports talking, and shows it again once talking
 * ends.
 */
using UnityEngine;

public class indicateDialog : MonoBehaviour
{

	public GameObject indicator;
	private Animator indicatorBounce;
	private bool entered;

	void Awake ()
	{
		indicatorBounce = this.gameObject.GetComponent<Animator> ();
	}

	void Update ()
	{
		if (this.gameObject.GetComponent<textOverhead> ().talking) {
			turnOffIndicator ();
		}
		if(!this.gameObject.GetComponent<textOverhead> ().talking && entered){
			turnOnIndicator();
		}
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		// entered stops repeated enter events from re-running this until the player leaves.
		if (col.gameObject.tag == "Player" && !entered) {
			turnOnIndicator ();
			entered=true;
		}
	}

	void OnTriggerExit2D (Collider2D col)
	{
		if (col.gameObject.tag == "Player") {
			turnOffIndicator ();
			entered=false;
		}
	}

	void turnOffIndicator ()
	{
		indicator.SetActive (false);
		indicatorBounce.enabled = false;
	}

	void turnOnIndicator(){
		indicator.SetActive (true);
		indicatorBounce.enabled = true;
	}
}
