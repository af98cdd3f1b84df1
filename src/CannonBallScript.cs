using UnityEngine;

public class CannonBallScript : MonoBehaviour { //This controls the actual bullet that is going to get fired from the cannon / ProPellor (ProPellor being the bounce ball for pinball theory)
	
	public bool canHit; //Checks if we can hit whatever we've hit
	
	private float lifeTime; //How long the cannonball should last
	
	public int power; //How much damage we should deal out.
	
	public Object boom; //Explosion objects for visual FX.
	
	public GameObject player; //Gets the Player.

	// Use this for initialization
	void Start () {
	
		player = GameObject.FindWithTag("Player");
		
		// The lifetime is counted in frames, not seconds: 300 frames is 5 seconds at 60 fps, but
		// longer on a slower device.
		lifeTime = 300;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		lifeTime --; 
		
		// The cannonball is destroyed on the frame lifeTime drops below 1, which is its 300th
		// Update.
		if(lifeTime <1) {
			
			Destroy(gameObject);
			
		}
	
	}
		
	void OnDestroy() {
		Destroy(gameObject); //End of life for the cannon ball
	}
	
	void OnCollisionEnter(Collision other) { //Checks when the cannon ball hits something
		
		if(other.gameObject.tag == "Enemy") { //If the cannonball hits an enemy
			
			// This assumes every object tagged "Enemy" has an EnemyShipScript; without one this
			// line throws.
			other.transform.GetComponent<EnemyShipScript>().hitPoints -= power; //Deal out damage
			
			// OnDeath is called once, on the hit that leaves hitPoints at or below 0.
			if(other.transform.GetComponent<EnemyShipScript>().hitPoints <= 0 && !other.transform.GetComponent<EnemyShipScript>().dead) {
				other.transform.GetComponent<EnemyShipScript>().OnDeath(); //If their hitpoints are below zero, they die
			}
			
			Instantiate(boom, transform.position,transform.rotation); //make the explosion happen
			
			Destroy(gameObject); //Destroy the cannonball after its colided with the enemy ship.
			
		}
		
		
		// This is a separate if, not an else, but the ball is already destroyed by then; Destroy
		// only takes effect at the end of the frame, so both branches could run for one collision.
		if(other.gameObject.tag == "Bonus") { //Handles the cannonballs hitting the bonus gongs.
			
			
			if(other.gameObject.GetComponent<BonusGong>().spawnedBonus == BonusGong.bonusType.DblPoints) {
				// This sets the double points timer to 10 and then the flag; a gong hit while the
				// bonus is active resets the timer instead of adding to it.
				player.GetComponent<PlayerController>().dblPointTimer = 10;
				player.GetComponent<PlayerController>().doublePoints = true;
			}
			
			if(other.transform.GetComponent<BonusGong>().spawnedBonus == BonusGong.bonusType.TwentyGold) {
				player.GetComponent<PlayerController>().gold += 20;
			}
			
			if(other.transform.GetComponent<BonusGong>().spawnedBonus == BonusGong.bonusType.FullHP) {
				// FullHP sets currentHP to exactly 100 rather than adding to it.
				player.GetComponent<PlayerController>().currentHP = 100;
			}
			
			// The gong is removed along with the ball, so each gong pays out once.
			Destroy(other.gameObject);
			Destroy(gameObject);
			
		}
		
		
	}
	
}
