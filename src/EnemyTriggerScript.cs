/*
 * Trigger volume that wakes targetObject's enemy cannon when the player enters, and, if
 * towerTrigger is set, destroys parentObject three seconds after the player leaves.
 */
using UnityEngine;

public class EnemyTriggerScript : MonoBehaviour {

	public GameObject targetObject;
	public GameObject parentObject;
	public bool towerTrigger;
	public bool dTimer;
	public float timer;
	void Start () {
	
	}
	
	void Update () {

	}
	void OnTriggerEnter(Collider other)
	{
	   if(other.gameObject.tag == "Player")
	   {
	      targetObject.gameObject.SetActive(true);
		  targetObject.GetComponent<EnemyCannonScript>().isActive = true;
		}
	}
	void OnTriggerExit(Collider other)
	{
	    if(towerTrigger == true)
		{
		if(other.transform.tag == "Player")
		{
		   Destroy(parentObject.gameObject, 3f);
		  }
	   }
	}
}
