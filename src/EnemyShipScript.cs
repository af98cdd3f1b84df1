/*
 * Tracks an enemy ship's hit points as player shots hit it, and shows smoke once they fall low.
 * OnDeath pays the player score (doubled when doublePoints is set) and gold, swaps the live model
 * for a dead one that is pushed forward, and removes the ship after a frame-counted delay.
 * SwitchOn and SwitchOff turn every cannon in cannons on or off together, and WayPointSystem calls
 * them when the ship passes a flagged waypoint. Reaching zero hit points does not itself call
 * OnDeath in this class.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class EnemyShipScript : MonoBehaviour {

	public float hitPoints;
	public float destroyTimer;
	public float scoreValue;
	public float goldOnBoard;
	public float smokeTimer;
	public float startingHitPoints;
	public GameObject[] cannons;
	public bool attacking;
	public bool dead;
	public GameObject liveModel;
	public GameObject deadModel;
	public GameObject smoke;
	void Start () {
	destroyTimer = 0;
	dead = false;
	smokeTimer = 0;
	// Baseline for the one-third smoke threshold, e.g. 30 starting hit points start smoke at 10 or
	// below.
	startingHitPoints = hitPoints;
	}
	
	void Update () {
	if(dead == true)
	{
	   // Counts frames, not seconds, so the 360 limit below lasts about six seconds at 60 frames
	   // per second.
	   destroyTimer++;
	   deadModel.GetComponent<Rigidbody>().AddForce(transform.forward * 50f);
	}
	if(destroyTimer > 360)
	{
		  Destroy(transform.gameObject);
	  }
	  // Smoke shows once hit points drop to a third of the start or to 1, but only while they are
	  // still above 0.
	  if(hitPoints <= startingHitPoints / 3f || hitPoints <= 1f)
	{
		if(hitPoints > 0)
		{
		smoke.active = true;
		}
	} 
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "DestroyEnemyPoint")
		{
		   Destroy(gameObject);
		}
		if(other.gameObject.tag == "PlayerShot")
		{
		Debug.Log("Hit");
		 // Assumes every object tagged PlayerShot carries a CannonBallScript.
		 hitPoints = hitPoints - other.GetComponent<CannonBallScript>().power;
		 Destroy(other.gameObject);
	 }
	}
	public void SwitchOn()
	{
	  attacking = true;
	  foreach(GameObject cannon in cannons)
	  {
	     cannon.GetComponent<EnemyCannonScript>().isActive = true;
	  }
	}
	public void SwitchOff()
	{
	   attacking = false;
	   foreach(GameObject cannon in cannons)
	   {
	      cannon.GetComponent<EnemyCannonScript>().isActive = false;
	   }
	}
	public void OnDeath()
	{
	smoke.active = false;
	GameObject player = GameObject.FindWithTag("Player");
	if(player.GetComponent<PlayerController>().doublePoints == true)
	{
	  player.GetComponent<PlayerController>().score += scoreValue * 2;
	}
	else
	{
	  player.GetComponent<PlayerController>().score += scoreValue;
	}
	   // goldOnBoard is cast to int, dropping any fraction, e.g. 2.9 adds 2.
	   player.GetComponent<PlayerController>().gold = player.GetComponent<PlayerController>().gold + (int)goldOnBoard;
	   dead = true;
	   liveModel.gameObject.SetActive(false);
	   deadModel.gameObject.SetActive(true);
	   foreach(GameObject cannon in cannons)
	   {
	     Destroy(cannon);
	   }
	}
}
