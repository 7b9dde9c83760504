using UnityEngine;

/// <summary>
/// Spawns enemies one at a time at this point, making the next one only after the current one has
/// been gone for spawnDelay seconds.
/// </summary>
public class baddieSpawner : MonoBehaviour {

	public GameObject enemy;				// Prefab of the enemy that should spawn
	private float spawnTime;				// Time when enemy spawns				
	private int index = 0;					// Index of spawned enemies array
	public int maxNumberOfSpawns = 3;		// How many enemies are allowed to spawn from this battle point
	public float spawnDelay = 3f;			// How long until the enemy spawns
	private GameObject[] spawnedEnemies;	// Array to keep track of spawned enemies
	
	void Start () {
		spawnedEnemies = new GameObject[maxNumberOfSpawns];	// One slot for each enemy allowed
		Spawn(index);
	}
	
	void Update () {
		// If there are already enough spawns from this battle point, end this method
		if(index +1 >= maxNumberOfSpawns){
		return;
		}
		
		// Spawn another enemy in a little while
		if(spawnedEnemies[index] == null){
			if(Time.time > spawnTime + spawnDelay){
			// The index moves forward before spawning, so each enemy gets its own slot in the
			// array.
			index++;
			
			// Grab the particle system and blast it, to give a smoke effect when the enemy spawns
			ParticleSystem[] particles = this.GetComponentsInChildren<ParticleSystem>();
	    		foreach(ParticleSystem particle in particles){
	    			particle.Play();
	    			// Only the first particle system found among the children plays the smoke.
	    			break;
	    		}
			
			Spawn(index);
			}
		} else{
			// The timer keeps resetting while the enemy is alive, so the delay counts from the
			// frame the enemy is gone.
			spawnTime = Time.time;
		}
	}
	
	// Method for spawning enemies
	void Spawn(int i){
		// Check to see if too many enemies have been spawned
		if(i >= maxNumberOfSpawns){
		return;
		}
		
		// Instantiate an enemy
		spawnedEnemies[i] = Instantiate(enemy, transform.position, transform.rotation) as GameObject;
		
		// Keep the enemy as a child of the spawnpoint
		spawnedEnemies[i].transform.parent = this.transform;
	}
}
