using UnityEngine;

public class roadToStrawberry : levelController {
	public int phase;
	public character toon;
	_characterStorage charStorage;
	public bool phaseChange = false;
	/// <summary>
	/// Index into the character array for the conversation owner.
	/// </summary>
	int charNum = 2;
	// Use this for initialization
	void Start () {
		GameObject gui = GameObject.Find ("_GUI");
		charStorage = gui.GetComponent <_characterStorage> ();
		toon = charStorage.arrChar[charNum];
	}
	
	// Update is called once per frame
	void Update () {
		// Clears raise phase once per clear; the talk changes only when phase is 1, and the flags
		// reset for the next wave.
		if(phaseChange){
			if(enemiesCleared){
				if(phase == 1){
					toon.setcurrConv(1);
				}
				phaseChange = false;
				enemiesCleared = false;
			}
		}
		if(enemiesCleared && !phaseChange){
			phaseChange = true;
			phase ++;
		}
	}

	void OnDisable(){
	}

	public void OnCleared(){

		Debug.Log ("r2s cleared");
	}
}
