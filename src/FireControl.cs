/*
 * Alternates flame and idle animation triggers with two coroutines that restart each other by
 * name. flameUp fires flameOn, waits flameTime, then loops only when alwaysOn is set and stop is
 * not. Otherwise it hands over to idle, which waits flameIdle and returns to flameUp unless stop
 * is set. pauseFirst adds one extra flameTime wait before the first flame.
 */
using UnityEngine;
using System.Collections;

public class FireControl : flamethrower {
	public float flameTime = 2.0f;
	public float flameIdle = 2.0f;
	public bool alwaysOn = false;
	public bool pauseFirst = false;
	int first = 0;
	public bool stop = false;
	bool running = false;
	Animator anim;

	void Awake(){
		anim = GetComponent<Animator> ();
	}

	void OnEnable(){
		StartCoroutine ("flameUp");
	}

	void OnDisable(){
	}

	IEnumerator flameUp(){
		if (!stop) {
			if(pauseFirst && first == 0){
				yield return new WaitForSeconds (flameTime);				
				first++;
			}
			anim.SetTrigger ("flameOn");
			yield return new WaitForSeconds (flameTime);
			if (!alwaysOn || stop) {
				StartCoroutine ("idle");
			} else {
				StartCoroutine ("flameUp");
			}
		} else {
			StartCoroutine("idle");
		}
	}

	IEnumerator idle(){
		anim.SetTrigger ("idleOn");
		yield return new WaitForSeconds(flameIdle);
		if (!stop) {
			StartCoroutine ("flameUp");
		}
		else {
			StartCoroutine ("idle");
		}

	}
}
