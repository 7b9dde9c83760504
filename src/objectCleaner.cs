/*
 * Destroys its GameObject whenever this component is disabled, such as when a parent deactivates.
 */
using UnityEngine;

public class objectCleaner : MonoBehaviour {
	
	void OnDisable() {
		Destroy (gameObject);
	}
}
