/*
 * Counts deaths reported through enemyDead and sets enemiesCleared when the count equals
 * totalEnemies. Subclasses poll that flag.
 */
using UnityEngine;

public class levelController : MonoBehaviour {
	public int totalEnemies;
	int enemiesKilled ;
	public bool enemiesCleared;

	public levelController level;

	// Use this for initialization
	void Start () {
	}
	
	public void enemyDead(){
		enemiesKilled++;
		if (totalEnemies == enemiesKilled) {
			enemiesCleared = true;
			doSomething();
		} 
	}

	public void doSomething(){
	}
}
