/*
 * Unlocks toStrawStreet and hides wallSwitch when the lair's enemies are cleared, and saves
 * moldyCleared to progressStorage. Start reapplies this on later visits, and Update acts only
 * until the flag is saved.
 */
using UnityEngine;

public class moldyLair : levelController {
	public GameObject toStrawStreet;
	progressStorage progStorage;
	public GameObject wallSwitch;
	// Use this for initialization
	void Start () {
		GameObject gui = GameObject.Find ("_GUI");
		progStorage = gui.GetComponent <progressStorage>();
		if (progStorage.moldyCleared) {
			toStrawStreet.GetComponent<enterArea> ().locked = false;
			wallSwitch.SetActive (false);
		}

	}
	
	// Update is called once per frame
	void Update () {
		if(!progStorage.moldyCleared){
			if(enemiesCleared){
				
				progStorage.moldyCleared = true;
				toStrawStreet.GetComponent<enterArea> ().locked = false;
				wallSwitch.SetActive(false);
			}
		}else{

		}
	}
}
