using UnityEngine;

/// <summary>
/// Base of the hero and the strawberries: which way the character faces, and turning it round by
/// mirroring its x scale, children included.
/// </summary>
public class toon : MonoBehaviour {
	public bool facingRight = true;

	public void Flip () {
		facingRight = !facingRight;
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
}
