using UnityEngine;

public class DestroySelf : MonoBehaviour { //Newer particle destroy code thingy.

	public float destroyTimer;
	
	// Use this for initialization
	void Start () {
		// This overwrites any value set in the inspector, so every object lasts the same time.
		destroyTimer = 0; //Start timer at 0
	}
	
	// Update is called once per frame
	void Update () {
		destroyTimer ++; //Increment by 1
		//KILL
		if(destroyTimer > 90) { //if the timer is over 90
			
			Destroy(gameObject); //Destroy
			
		}
	}
}
