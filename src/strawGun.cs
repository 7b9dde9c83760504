/*
 * Spawns a strawberry projectile moving the way the parent strawberryHitman faces, plays a random
 * shot clip, and returns the shot time.
 */
using UnityEngine;

public class strawGun : MonoBehaviour {
	public Rigidbody2D strawberry;
	public float speed = 15f;
	private strawberryHitman sHitman;

	public AudioClip[] shotClips;
	// Use this for initialization
	void Start () {
	
	}

	void Awake() {
		// Requires the parent object to carry strawberryHitman, since Fire reads its facing.
		sHitman = transform.parent.gameObject.GetComponent<strawberryHitman> ();
	}
	// Update is called once per frame
	void Update () {
		 
	}

	public float Fire() {
		if (sHitman.facingRight) {
			Rigidbody2D instance = Instantiate (strawberry, transform.position, Quaternion.identity) as Rigidbody2D;
			instance.velocity = new Vector2 (speed, 0);
		} else {
			Rigidbody2D instance = Instantiate (strawberry, transform.position, Quaternion.identity) as Rigidbody2D;
			// Mirrors leftward projectiles horizontally.
			instance.transform.localScale = new Vector3 (-1, 1, 1);
			instance.velocity = new Vector2 (-speed, 0);
		}

		if (shotClips.Length > 0) {
			// The int Range excludes its upper bound, so n is always a valid clip index.
			int n = Random.Range (0, shotClips.Length);
			AudioSource.PlayClipAtPoint (shotClips [n], transform.position);
		}
		return Time.time;
	}
}
