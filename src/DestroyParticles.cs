using UnityEngine;

public class DestroyParticles : MonoBehaviour { //Older destory particle code

	public float lifeTime;
	
	// Use this for initialization
	void Start () {
	
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// This counts down by 1 per frame, so lifeTime is measured in frames.
		lifeTime --;
		
		// A lifeTime of 0 or less set in the inspector destroys the object on its first Update.
		if(lifeTime <= 0) {
			
			Destroy(gameObject);
			
		}
	
	}
}
