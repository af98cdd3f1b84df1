/*
 * Short-lived blast spawned by TNTScript, which sets force after spawning it: it plays its sound,
 * destroys itself after three seconds and pushes nearby TNT, hut pieces and huts.
 */
using UnityEngine;

public class ExplosionScript : MonoBehaviour {
	public float force;
	public float dTimer;
	public AudioClip explosionSound;
	void Start () {
	GetComponent<AudioSource>().clip = explosionSound;
	GetComponent<AudioSource>().Play();
	Destroy(gameObject, 3);
	}
	
	void Update () {
	// After about ten frames the collider is removed, so only objects that enter in the first
	// frames are pushed.
	dTimer++;
	if(dTimer > 10)
	{
	   Destroy(transform.GetComponent<Collider>());
	}
	}
	void OnTriggerEnter(Collider other)
	{
	   if(other.transform.tag == "TNT")
	   {
	      other.GetComponent<Rigidbody>().AddExplosionForce(force, transform.position, 12f);
		  other.GetComponent<Rigidbody>().useGravity = true;
	   }
	   
	   if(other.transform.tag == "HutPiece")
	   {
	      // Hut pieces linger ten seconds and huts only three; both lose their constraints first
	      // so the force can move them.
	      Destroy(other.gameObject, 10);
		  other.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		  other.GetComponent<Rigidbody>().useGravity = true;
		  other.GetComponent<Rigidbody>().AddExplosionForce(force, transform.position, 12f);
	   }
	   if(other.transform.tag == "Hut")
	   {
	      Destroy(other.gameObject, 3);
		  other.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		  other.GetComponent<Rigidbody>().useGravity = true;
		  other.GetComponent<Rigidbody>().AddExplosionForce(force, transform.position, 12f);
	   }
	}
}
