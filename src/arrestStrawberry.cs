using UnityEngine;

/// <summary>
/// Put on a child collider of a thug; when the hero touches it with cuffs out, it plays the arrest
/// sounds and triggers the arrest animations on both sides.
/// </summary>
public class arrestStrawberry : MonoBehaviour {

	public AudioClip[] cuffClips;				// Array of clips to choose from when hero gets cuffed
	public AudioClip[] arrestClips;				// Array of clips to choose from when he is arrested
		
	void OnCollisionEnter2D (Collision2D col) {
		// The checks run left to right, so the tag check comes first. Any object tagged "Player"
		// must carry both heroHealth and BananaControl, or the GetComponent calls return null.
		if(col.gameObject.tag == "Player" && !col.gameObject.GetComponent<heroHealth>().dead && col.gameObject.GetComponent<BananaControl>().cuffsOut){
						
			// Play a sound when the hero gets cuffed				
			if(cuffClips.Length > 0){
							// The int overload of Random.Range leaves out the upper bound, so
							// every clip index from 0 to Length-1 can be picked.
							int index = Random.Range(0, cuffClips.Length);
							AudioSource.PlayClipAtPoint(cuffClips[index], this.transform.position);
			}	
			// Play a sound when he is arrested				
			if(arrestClips.Length > 0){
							int index = Random.Range(0, arrestClips.Length);
							// The arrest clip plays at volume 2 so it stands out over the cuff
							// sound that starts at the same moment.
							AudioSource.PlayClipAtPoint(arrestClips[index], this.transform.position, 2f);
			}
			col.gameObject.GetComponent<Animator>().SetTrigger("Arrest");
			// The "Arrested" trigger goes to the parent's Animator, so this script must sit on a
			// child of the animated thug.
			this.transform.parent.GetComponent<Animator>().SetTrigger("Arrested");
		}
	}
}
