using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay2D(Collider2D col){
		// Logs the tag of every overlapping collider each physics step.
		Debug.Log(col.gameObject.tag);
	}
}
