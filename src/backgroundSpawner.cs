using UnityEngine;
using System.Collections;

/// <summary>
/// Sends background props across the screen at random heights and speeds, one after another, with a
/// random pause between each.
/// </summary>
public class backgroundSpawner : MonoBehaviour {

	public Rigidbody2D backgroundProp;			// Prefab of the prop to spawn
	public float leftSpawnPosX;					// X position to spawn props at
	public float rightSpawnPosX;				// X position to spawn props at
	public float minSpawnPosY, maxSpawnPosY;	// Random range that the props can be spawned at
	public float minTimeBetweenSpawns;			// Minimum time between each spawn
	public float maxTimeBetweenSpawns;			// Maximum time between each spawn
	public float minSpeed, maxSpeed;			// Minimum and maximum running speed for the prop
	public bool startHot;						// Check to spawn a prop immediately
	public int sortOrder;						// Sort Order of the sprite
	public string sortLayer = "Default";		// Sort Layer of the sprite
	/// <summary>
	/// Only props made by spawnProp are removed on this timer; props made by the Spawn coroutine
	/// are removed once they pass the far edge.
	/// </summary>
	public float destroyInSec = 10;
	
	void OnEnable () {
		// The seed comes from the current millisecond, so it is one of only 1000 values between 0
		// and 999.
		Random.seed = System.DateTime.Now.Millisecond;
		// The Spawn coroutine starts before any prop exists, so a startHot prop plus the first
		// timed prop can be on screen together.
		StartCoroutine("Spawn");
		if(startHot){
			spawnProp();
		}
	}
	// Method for spawning props continuously
	IEnumerator Spawn(){
		// The float version of Random.Range can return either bound, so the wait can be exactly
		// the minimum or the maximum.
		float waitTime = Random.Range(minTimeBetweenSpawns, maxTimeBetweenSpawns);
		yield return new WaitForSeconds(waitTime);
	
	// Randomly selects whether the prop will be facing left or right
	bool facingLeft = (Random.Range(0, 2) == 0);
	// A left-facing prop starts at the right edge and moves left, and a right-facing one does the
	// opposite.
	float posX = (facingLeft) ? rightSpawnPosX : leftSpawnPosX;
			
	// Sets the spawn position for the prop
	float posY = Random.Range(minSpawnPosY, maxSpawnPosY);
	Vector3 spawnPos = new Vector3(posX, posY, transform.position.z);
	
	// Instantiates a random prop in the spawn position
	Rigidbody2D propInstance = Instantiate(backgroundProp, spawnPos, Quaternion.identity) as Rigidbody2D;
	propInstance.transform.parent = this.transform;
	// The prop copies the spawner's scale so it matches the layer's size; the sign of x is then
	// flipped below for direction.
	propInstance.transform.localScale = this.transform.localScale;
	
	// Changes the sort order and sort layer of the prop's sprite
	SpriteRenderer propSprite = propInstance.gameObject.GetComponent<SpriteRenderer>();
	if (propSprite){
			propSprite.sortingOrder = this.sortOrder;
			propSprite.sortingLayerName = this.sortLayer;
	}
	
	// Flip the prop sprite to face the running direction if it is facing right
	if(!facingLeft){
			Vector3 scale = propInstance.transform.localScale;
			scale.x *= -1;
			propInstance.transform.localScale = scale;
	}
	
	// Randomly decides the running speed for the prop
	float speed = Random.Range(minSpeed, maxSpeed);
	// Negative speed moves left; e.g. a picked speed of 2 becomes -2 for a left-facing prop.
	speed *= (facingLeft) ? -1 : 1;
	propInstance.velocity = new Vector2(speed, 0);

	// Repeat the spawn method
	StartCoroutine(Spawn());
	
	// Check to destroy prop if it goes too far off screen
	while(propInstance != null){
			if(facingLeft){
					// The extra 0.5 lets the prop move fully past the opposite spawn edge before
					// it is removed.
					if(propInstance.transform.position.x < (leftSpawnPosX - 0.5f)){
							Destroy(propInstance.gameObject);
					}
			} else if(propInstance.transform.position.x > (rightSpawnPosX + 0.5f)){
							Destroy(propInstance.gameObject);
			}
			// The check runs once per frame; after Destroy the Unity null check turns true and the
			// loop ends.
			yield return null;
	}
	}
	
	// Method for insta-spawning a prop
	private void spawnProp(){	
	// Randomly selects whether the prop will be facing left or right
	bool facingLeft = (Random.Range(0, 2) == 0);
	float posX = (facingLeft) ? rightSpawnPosX : leftSpawnPosX;
			
	// Sets the spawn position for the prop
	float posY = Random.Range(minSpawnPosY, maxSpawnPosY);
	Vector3 spawnPos = new Vector3(posX, posY, transform.position.z);
	
	// Instantiates a random prop in the spawn position
	Rigidbody2D propInstance = Instantiate(backgroundProp, spawnPos, Quaternion.identity) as Rigidbody2D;
	propInstance.transform.parent = this.transform;
	propInstance.transform.localScale = this.transform.localScale;
	
	// Changes the sort order and sort layer of the prop's sprite
	SpriteRenderer propSprite = propInstance.gameObject.GetComponent<SpriteRenderer>();
	if (propSprite){
		propSprite.sortingOrder = this.sortOrder;
		propSprite.sortingLayerName = this.sortLayer;
	}
	
	// Flip the prop sprite to face the running direction if it is facing right
	if(!facingLeft){
			Vector3 scale = propInstance.transform.localScale;
			scale.x *= -1;
			propInstance.transform.localScale = scale;
	}
	
	// Randomly decides the running speed for the prop
	float speed = Random.Range(minSpeed, maxSpeed);
	speed *= (facingLeft) ? -1 : 1;
	propInstance.velocity = new Vector2(speed, 0);
		Destroy(propInstance.gameObject, this.destroyInSec);
	}
}
