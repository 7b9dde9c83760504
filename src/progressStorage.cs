using UnityEngine;

public class progressStorage : MonoBehaviour {
	public int maxhp = 1;
	//story progress
	public bool moldyCleared = false;

	//bools for itmes
	public bool badge, gun, cuffs;

	public Transform spawnPoint;		// The position the player will be spawned at when it's dead.
	[HideInInspector]
	public Vector3 spawnVect;
	public GameObject spawnLevel;	// The level the player wil spawn on
	public float spawnZoom;			// The zoom the player will spawn at
	/// <summary>
	/// Recorded with the other spawn values so a respawn can restore it.
	/// </summary>
	public int spawnTrack;

	public GameObject currentLevel;

}
