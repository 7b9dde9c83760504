using UnityEngine;

/// <summary>
/// A thrown enemy that hurts the hero on contact, then splatters on its first collision and
/// disappears.
/// </summary>
public class baddieThrown : MonoBehaviour {

	private bool dead = false;
	public AudioClip splatClip;
		
	void Start () {
		// The enemy is destroyed after 4 seconds even if it never hits anything.
		Destroy (this.gameObject, 4);
	}
	
	void OnCollisionEnter2D (Collision2D col) {
		
		// Only the first collision counts; later contacts during the splat do nothing.
		if (dead == true){
						return;
		}
		// Damage the hero if he gets hit
		if (col.gameObject.tag == "Player" && !col.gameObject.transform.GetComponent<heroHealth>().dead
		&& !col.gameObject.transform.GetComponent<heroHealth>().hurt)
		{
			// Damage is only dealt when the hero is alive and not already hurt, so one throw
			// cannot hit him twice while he recovers.
			col.gameObject.transform.GetComponent<heroHealth>().takeDamage(transform);
		}
		if (col.gameObject.tag == "barrier")
		{
			// Any other collision still splatters the enemy; barriers and switches only differ in
			// turning off this collider.
			this.gameObject.collider2D.enabled = false;
		}
		if (col.gameObject.tag == "Switch")
		{
			this.gameObject.collider2D.enabled = false;
		}	
		
		// Turn off the sprites
		SpriteRenderer[] sprites = this.GetComponentsInChildren<SpriteRenderer>();
		foreach (SpriteRenderer sprite in sprites){
				sprite.enabled = false;
		}
		
		// Freeze the enemy in place
		this.gameObject.transform.GetComponent<Animator>().speed = 0;
		
		// Spawn the blood particle system
		this.gameObject.transform.Find("body").GetComponent<ParticleSystem>().Play();
		
		// Play the splat sound effect
		this.gameObject.GetComponent<AudioSource>().Stop();
		// The clip plays at a fixed point so the sound keeps going after this object is destroyed.
		AudioSource.PlayClipAtPoint(splatClip, this.transform.position);
		
		// Remove the enemy if he gets hit by the thrown enemy
		this.gameObject.transform.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
		// Turning off the circle collider lets the hidden body fall through the scene under the
		// lower gravity until the 4-second timer removes it.
		this.gameObject.transform.GetComponent<CircleCollider2D>().enabled = false;
		dead = true;
	}
}
