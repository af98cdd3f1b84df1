/*
 * Tower that wakes its cannon tCannon while the player is inside its trigger, puts it to sleep on
 * exit, and loses hit points to player shots that collide with it. The first time hit points reach
 * zero it awards 100 score and 5 gold and marks itself dead. Update then counts frames, swapping
 * the alive model for the dead one after six and destroying the tower at 180.
 */
using UnityEngine;

public class TowerScript : MonoBehaviour {

	public Rigidbody top;
	public Rigidbody leg1;
	public Rigidbody leg2;
	public Rigidbody leg3;
	public Rigidbody leg4;
	public float hitPoints;
	float destroyCollider;
	float destroyObject;
	float destroyOther;
	float destroySelf;
	float destroySelfTimer;
	bool dead;
	public GameObject deadObject;
	public GameObject aliveObject;
	public bool playerSpotted;
	public float fieldOfViewAngle = 110f;
    public bool playerInSight;
    public GameObject tCannon;
	void Start () {
		playerSpotted = false;
		destroyObject = 0f;
		dead = false;
		aliveObject.SetActive(true);
		deadObject.SetActive(false);
	}
	
	void Update () 
	{
	   if(dead == true)
	   {
	     // Frame-based, so at 60 frames per second the model swap happens after about 0.1 seconds
	     // and removal after three.
	     destroyObject++;
	   }
	   if(destroyObject > 6f)
	   {
	     aliveObject.SetActive(false);
	     deadObject.SetActive(true);
	   }
	   if(destroyObject >= 180f)
	   {
	     Destroy(gameObject);
	   }
	}
	void OnTriggerEnter(Collider other)
	{
	   if(other.transform.tag == "Player")
	   {
	      playerInSight = true;
		  tCannon.gameObject.SetActive(true);
		  tCannon.GetComponent<EnemyCannonScript>().isActive = true;
	   }
	}
	void OnTriggerExit(Collider other)
	{
	  if(other.transform.tag == "Player")
	  {
	    playerInSight = false;
		tCannon.gameObject.SetActive(false);
		tCannon.GetComponent<EnemyCannonScript>().isActive = false;
	  }
	}
	void OnCollisionEnter(Collision other)
	{
	   if(other.gameObject.tag == "PlayerShot")
	   {
	      Debug.Log("Derp");
		  hitPoints = hitPoints - other.transform.GetComponent<CannonBallScript>().power;
		  // The dead check stops later shots from paying the reward twice.
		  if(hitPoints <= 0 && !dead)
		  {
		     GameObject player = GameObject.FindWithTag("Player");
			 dead = true;
			 player.GetComponent<PlayerController>().score += 100;
			 player.GetComponent<PlayerController>().gold += 5;
			 }
		  
	      Destroy(other.gameObject);
	   }
	}
}
