/*
 * A one-shot switch that fires when hit by an object whose tag is in Tags. It swaps the off and on
 * visuals, plays a random clip, deactivates disableList, and sets "start" on triggerObj's
 * Animator. It then disables its BoxCollider2D, so later hits are ignored.
 */
using UnityEngine;

public class Switch : MonoBehaviour {
	public Transform switchOff;
	public Transform switchOn;

	Transform theSwitchCol;
	
	public string[] Tags;

	public GameObject[] disableList;
	public GameObject triggerObj;

	public AudioClip[] switchClips;

	public void turnOnSwitch(){

		if(switchClips.Length > 0){
			int switchClip = Random.Range(0, switchClips.Length);
			AudioSource.PlayClipAtPoint(switchClips[switchClip], transform.position, 0.5f);
		}
		switchOff.gameObject.SetActive (false);
		switchOn.gameObject.SetActive (true);
		if (disableList.Length > 0) {
			turnOffObjects ();
		}
		if(triggerObj){
			triggerObj.GetComponent<Animator>().SetTrigger("start");

			// This check uses the object's name, so renaming the turret object stops the shock
			// call.
			if(triggerObj.name == "lightningTurrets"){
				triggerObj.GetComponent<lightningControl>().triggerThing(1);
			}
			if(triggerObj.name == "wallSwitch"){
			}
		}
	}

	public void turnOffObjects(){
		int x = 0;
		for (x = 0; x < disableList.Length; x++) {
			disableList[x].SetActive (false);
		}
	}

	public void OnCollisionEnter2D (Collision2D col) {
		int a = 0;
		for (a = 0; a < Tags.Length; a++) {
			if (col.gameObject.tag == Tags [a]) {
				turnOnSwitch();
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				triggerSomething();
			}
		}

	}

	public void triggerSomething(){
		if(triggerObj){

		}
	}
}
