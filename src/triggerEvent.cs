/*
 * Fires an Animator trigger when the player enters. After the player leaves, it waits waitForSec
 * seconds and then fires "stop". Re-entering during that wait cancels the stop.
 */
using UnityEngine;
using System.Collections;

public class triggerEvent : MonoBehaviour {

	#region variables
	Animator anim;
	public bool triggered = false;
	public string triggerString = string.Empty;
	public float waitForSec = 5;

	#endregion

	#region startup
	void Awake() {
		anim = GetComponent<Animator>();
	}
	#endregion

	#region detection
	void OnTriggerEnter2D (Collider2D col) {
		if(col.gameObject.tag == "Player" && triggered == false) {
			triggerScene();
		}
	}
	void OnTriggerExit2D (Collider2D col) {
		if(col.gameObject.tag == "Player" && triggered == true) {
			StartCoroutine("stopScene");
		}
	}
	#endregion

	#region scene triggers
	private void triggerScene() {
		// This cancels a pending stop from an earlier exit, so a quick re-entry does not end the
		// new scene.
		StopCoroutine("stopScene");
		triggered = true;
		anim.SetTrigger(triggerString);		
	}

	IEnumerator stopScene () {
		// Cleared before the wait so re-entering during the delay can trigger again; that cancels
		// the pending "stop".
		triggered = false;
		yield return new WaitForSeconds(waitForSec);

		anim.SetTrigger("stop");
	}
	#endregion
}
