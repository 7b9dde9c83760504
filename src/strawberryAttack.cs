/*
 * Collider on a child of an AI_Strawberry. Touching a hero who is neither dead nor hurt makes an
 * unarrested parent attack and deals damage. Barriers, other enemies, catch areas and trigger
 * walls turn the parent around.
 */
using UnityEngine;

public class strawberryAttack : MonoBehaviour
{

	void OnCollisionEnter2D (Collision2D col)
	{

		if (col.gameObject.tag == "Player" && !col.gameObject.transform.root.GetComponent<heroHealth>().dead && !col.gameObject.transform.root.GetComponent<heroHealth>().hurt && !this.transform.parent.GetComponent<AI_Strawberry> ().arrested) {
			this.transform.parent.GetComponent<AI_Strawberry>().Attack();
			col.gameObject.transform.root.GetComponent<heroHealth> ().takeDamage(this.transform);
		}

		if (col.gameObject.tag == "barrier" || col.gameObject.tag == "BadStrawberry" || col.gameObject.tag == "Catch" || col.gameObject.tag == "StrawberryHitman") {
			this.transform.parent.GetComponent<AI_Strawberry> ().Flip ();
		}
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "invisWall" || col.gameObject.tag == "enterArea" || col.gameObject.tag == "barrier") {
			this.transform.parent.GetComponent<AI_Strawberry> ().Flip ();
		}

	}

}
