using UnityEngine;

/// <summary>
/// Splat decal that plays a random sound once, fades out and is destroyed after at most four
/// seconds.
/// </summary>
public class bananaSplat : MonoBehaviour {
	private SpriteRenderer sR;
	public AudioClip[] splatClips;
	
	void Start () {
		sR = GetComponent<SpriteRenderer>();
		//Destroy the banana splat after a set period of time
		Destroy (this.gameObject,4);
		
		if (splatClips.Length > 0) {
			int rand = Random.Range(0,splatClips.Length);
			AudioSource.PlayClipAtPoint(splatClips[rand],transform.position);
		}
	}
	
	//Slowly diminish the alpha channel of the color over time
	void FixedUpdate () {
		// Alpha drops 0.005 per physics step, so from full alpha it reaches zero after 200 steps,
		// four seconds at a 0.02s step.
		float currALph = sR.color.a -0.005f;
		if (currALph <= 0) {
			Destroy (this.gameObject,0);
		}
		Color newColor = new Color(sR.color.r, sR.color.g, sR.color.b, currALph);
		sR.color = newColor;
	}
	
}
