/*
 * Routes numbered triggers; type 1 calls getShocked on moldyStrawberry's AI, and other values do
 * nothing.
 */
using UnityEngine;

public class lightningControl : MonoBehaviour {
	public GameObject moldyStrawberry;
	public AudioClip alarmClip;

	public void triggerThing(int type){
		switch(type){
		case 1: moldyStrawberry.GetComponent<modlyStrawberryAI>().getShocked();
			break;
		}
	}
}
