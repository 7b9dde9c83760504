using UnityEngine;

/// <summary>
/// Projectile that splats on the first trigger it meets, stuns strawberry enemies and hurts the
/// hero unless already dead or in grace time.
/// </summary>
public class bananaShot : MonoBehaviour {
	public GameObject splat;
	private int collisionCount;
	public float currentVel;
	private int numberOfSplats = 1;
	public SpriteRenderer bananaSprite;
	
	public float shotYVelocity = 75;
	
	void Start () {
		//Launch the banana ball
		rigidbody2D.AddForce(new Vector2(0,shotYVelocity));
	}
	
	void OnSplat(Transform hitTransform) {
		//instantiate the splat sprite in a random orientation
		Quaternion splatOrient1 = Quaternion.Euler(0, 0, Random.Range(0.0f,360.0f));
		if (hitTransform != null) {
			GameObject splat1 = Instantiate(splat,transform.position,splatOrient1) as GameObject;
			
			
			// Splats left unparented on other projectiles stay in world space instead of following
			// a shot that is about to be destroyed.
			if (hitTransform.tag != "projectile") {
				//Parent the splat to the wall or platform the projectile contacted
				splat1.transform.parent = hitTransform;
			}
		}
	}
	
	void FixedUpdate() {
		//increase the gravity over time
		rigidbody2D.gravityScale += 0.04f;
		
		currentVel = rigidbody2D.velocity.x;
	}
	
	void OnDisable () {
	

	}
	
	void OnEnable() {
		
	}
	void OnTriggerEnter2D(Collider2D col) {
		// These tags are sensors and invisible helpers; returning early keeps the shot alive and
		// unsplatted when it passes through them.
		if ((col.tag == "Catch")||(col.tag == "Damage")||
		    (col.tag == "invisElement")||(col.tag == "invisWall")) {
			return;
		}
		
		bananaSprite.enabled = false;
		if (col.transform != null) {
			//Create a splat on the gameobject
			OnSplat(col.transform);
		}
		//If we run into a strawberry then stun them temporarily
		if (col.gameObject.tag == "BadStrawberry") {
			col.gameObject.GetComponent<AI_Strawberry>().stun();
		}
		
		if (col.gameObject.tag == "StrawberryHitman") {
			col.gameObject.GetComponent<strawberryHitman>().stun();
		}
		
		//Damage Player
		if ((col.gameObject.tag == "Player")&&
		    (!col.gameObject.transform.root.GetComponent<heroHealth>().dead)
		    &&(!col.gameObject.transform.root.GetComponent<heroHealth>().hurt)) {
			col.gameObject.transform.root.GetComponent<heroHealth>().takeDamage(transform);
		}
		
		// With numberOfSplats at 1 the shot is destroyed on its first counted hit.
		collisionCount++;
		//After full collisions then destroy the banana shot
		if (collisionCount >= numberOfSplats) {
			//destroy the banana ball
			collisionCount = 0;
			Destroy (gameObject,0);
		}
	}
}
