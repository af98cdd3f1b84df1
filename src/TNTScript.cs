/*
 * Explosive crate that starts exploding when a player shot hits it or when it collides with
 * another TNT crate. It spawns one ExplosionScript blast on its second exploding frame and removes
 * itself about a second after it starts.
 */
using UnityEngine;

public class TNTScript : MonoBehaviour {

	public bool exploding;
	public float dTimer;
	public GameObject explosionPrefab;
	public float explosionForce;
	void Start () {
	exploding = false;
	}
	
	void Update () {
	
	  if(exploding == true)
	  {
	    dTimer++;
	    Destroy(gameObject, 1f);
	  }
	  // An exact match on 2 holds on a single frame, so only one blast is spawned per crate.
	  if(dTimer == 2f)
	  {
	     GameObject explosion = Instantiate(explosionPrefab, transform.position, transform.rotation) as GameObject;
		 explosion.GetComponent<ExplosionScript>().force = explosionForce;
	  }
	}
	void OnCollisionEnter(Collision other)
	{
	   if(other.gameObject.tag == "TNT")
	   {
	     // Sets the other crate exploding whatever this crate's own state is.
	     other.rigidbody.AddExplosionForce(5f, transform.position, 10f);
		 other.transform.GetComponent<TNTScript>().exploding = true;
		 other.rigidbody.useGravity = true;
	   }
	}
	void OnTriggerEnter(Collider other)
	{
	   if(other.gameObject.tag == "PlayerShot")
	   {
	      exploding = true;
		  GetComponent<Rigidbody>().AddExplosionForce(5f, other.transform.position, 20f);
	      Destroy(other.transform.gameObject);
		  GetComponent<Rigidbody>().useGravity = true;
	   }
	}
}
