/*
 * Runs an NPC conversation. While the player stands in this trigger, each Fire1 press shows the
 * next textbox's speaker, text and portrait in the shared _GUI panels. The press after the last
 * textbox hides them. Entering the trigger picks the conversation and sets the player's holdFire,
 * and leaving resets the dialogue and clears holdFire.
 */
using UnityEngine;

public class textOverhead : MonoBehaviour {

	[HideInInspector]
	public GameObject words;
	[HideInInspector]
	public GameObject portrait;
	[HideInInspector]
	public GUIText dialogue;
	[HideInInspector]
	public GUITexture portraitTexture;
	[HideInInspector]
	public GameObject talkBox;
	[HideInInspector]
	public int i = 0;
	[HideInInspector]
	public bool canTalk = false;
	[HideInInspector]
	public bool talking = false;
	
	[HideInInspector]
	public _characterStorage charStorage;
	[HideInInspector]
	public character toon;
	[HideInInspector]
	public conversation convr;

	public int charNum;
	public guiManager gManager;

	public int forceConv;

	// Use this for initialization
	void Start () {
		GameObject gui = GameObject.Find("_GUI");
		charStorage = gui.GetComponent<_characterStorage>();
		// The _GUI object's first child must hold the text and its second child the portrait.
		words = gui.transform.GetChild(0).gameObject;
		dialogue = words.GetComponent<GUIText>();
		portrait = gui.transform.GetChild(1).gameObject;
		portraitTexture = portrait.GetComponent<GUITexture>();
		talkBox = gui.transform.Find("GUI_Speech_TalkBox").gameObject;

		gManager = gui.GetComponent<guiManager>();

		toon = charStorage.arrChar[charNum];
		// A forceConv of 0 uses the character's current conversation, and any other value selects
		// that conversation index.
		if(forceConv == 0){
			convr = toon.conversations[toon.currConv];
		}else{
			convr = toon.conversations[forceConv];
		}
	}
	void Update () {
		// Presses are ignored while the guiManager reports paused.
		if(Input.GetButtonDown("Fire1") && canTalk && !gManager.paused) {
			if(i < convr.textboxes.Length) {
				dialogue.text = convr.textboxes[i].name + ":\r\n" + convr.textboxes[i].dialogue;
				portraitTexture.texture = charStorage.portraits[convr.textboxes[i].portrait];
				i++;
				talkBox.SetActive(true);
				words.SetActive(true);
				portrait.SetActive(true);
				talking = true;
			} else {
				// This also clears canTalk, so further presses do nothing until the player
				// re-enters the trigger.
				resestTextBox();
			}
		}
	}	

	public void resestTextBox () {
		words.SetActive(false);
		portrait.SetActive(false);
		talkBox.SetActive(false);
		i = 0;
		canTalk = false;
		talking = false;
	}

	void OnTriggerEnter2D (Collider2D col) {
		// The conversation is re-read on each entry, so a changed currConv takes effect.
		if(forceConv == 0){
			convr = toon.conversations[toon.currConv];
		}else{
			convr = toon.conversations[forceConv];
		}
		if(col.gameObject.tag == "Player") {
			canTalk = true;
			col.gameObject.GetComponent<BananaControl>().holdFire = true;
		}
	}

	void OnTriggerExit2D (Collider2D col) {
		if(col.gameObject.tag == "Player") {
			resestTextBox();
			col.gameObject.GetComponent<BananaControl>().holdFire = false;
		}
	}
}
