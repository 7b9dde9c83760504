/*
 * Matches the station to saved progress. Pickups are shown only if not yet collected, and the exit
 * is locked until moldyCleared. Once cleared, strawberryMoldy replaces strawberryBaddie. Awake
 * looks the objects up by name, and GameObject.Find only returns active objects, so they must be
 * active then.
 */
using UnityEngine;

public class PoliceStation : MonoBehaviour {
	progressStorage progStorage;
	GameObject gun, badge, cuffs;
	public GameObject tolevelBananLevel;
	GameObject strawberryBaddie, strawberryMoldy;

	void Awake(){
		GameObject gui = GameObject.Find ("_GUI");
		progStorage = gui.GetComponent <progressStorage>();
		badge = GameObject.Find ("_pickupBadge");
		cuffs = GameObject.Find ("_pickupCuffs");
		gun = GameObject.Find ("_pickupBananaGun");
		strawberryBaddie = GameObject.Find ("strawberryBaddie");
		strawberryMoldy = GameObject.Find ("strawberryMoldy");
	}

	// Use this for initialization
	void Start () {
		badge.SetActive (!progStorage.badge);
		cuffs.SetActive (!progStorage.cuffs);
		gun.SetActive (!progStorage.gun);
		tolevelBananLevel.GetComponent<enterArea> ().locked = !progStorage.moldyCleared;
	}

	/// <summary>
	/// This runs on every re-enable, so coming back to the station shows progress made in other
	/// areas.
	/// </summary>
	void OnEnable(){
		badge.SetActive (!progStorage.badge);
		cuffs.SetActive (!progStorage.cuffs);
		gun.SetActive (!progStorage.gun);
		tolevelBananLevel.GetComponent<enterArea> ().locked = !progStorage.moldyCleared;
		if (progStorage.moldyCleared) {
			strawberryBaddie.SetActive (false);
			strawberryMoldy.SetActive (true);
		} else {
			strawberryBaddie.SetActive (true);
			strawberryMoldy.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
