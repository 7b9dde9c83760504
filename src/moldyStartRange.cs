/*
 * Trigger zone that lets the boss walk while the player is inside and sets its Stop flag again
 * when the player leaves.
 */
using UnityEngine;

public class moldyStartRange : MonoBehaviour
{

	private modlyStrawberryAI moldy;
	public GameObject goMoldy;

	void Start ()
	{
		moldy = goMoldy.GetComponent<modlyStrawberryAI> ();
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "Player") {
			moldy.Stop = false;
		}
	}
	
	void OnTriggerExit2D (Collider2D col)
	{
		if (col.gameObject.tag == "Player") {
			moldy.Stop = true;
		}
	}
}
