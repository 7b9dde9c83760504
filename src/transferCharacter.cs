/*
 * Moves the player to transferPoint when it enters pressing up past 0.9 and its BananaControl
 * allows transfer, pausing it first.
 */
using UnityEngine;

public class transferCharacter : MonoBehaviour {
	public Transform transferPoint;
	BananaControl playerCtrl;
	
	void OnTriggerEnter2D(Collider2D col) {
		if(col.gameObject.tag == "Player") {
			float verticalInput = Input.GetAxis("Vertical");
			if(verticalInput > 0.9f && col.gameObject.GetComponent<BananaControl>().canTransfer) {
				col.gameObject.GetComponent<BananaControl>().transferPause();
				col.gameObject.transform.position = transferPoint.position;
			}
		}
	}
}
