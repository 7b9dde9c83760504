using UnityEngine;

public class levelStrawberry : MonoBehaviour {
	public GameObject toMoldyLair;
	progressStorage progStorage;

	// Use this for initialization
	void Start () {
		GameObject gui = GameObject.Find ("_GUI");
		progStorage = gui.GetComponent <progressStorage>();
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame, so the door unlocks as soon as the flag is set elsewhere.
		if (progStorage.moldyCleared) {
			toMoldyLair.GetComponent<enterArea> ().locked = false;
		}
	}
}
