/*
 * Steers a ship's rigidbody toward each object in wayPoints in order. On reaching an enemyWayPoint
 * trigger it applies that waypoint's flags: switching the ship's cannons on or off,
 * self-destructing, or taking a new speed. After the last waypoint it keeps moving straight ahead
 * at its current speed.
 */
using UnityEngine;

public class WayPointSystem : MonoBehaviour {
	public GameObject[] wayPoints;
	public GameObject currentWaypoint;
	public float Speed;
	public float slowifnoMast;
	public int wayPointNumber;
	public bool moveToNext;
	public bool goForever;
	public GameObject ship; //The ship which holds the switch script
	void Start () {
	   wayPointNumber = 0;
	   currentWaypoint = wayPoints[0];
	   moveToNext = true;
	   slowifnoMast = 0f;
	}
	void Update () {
	// Nothing is steered or set while time is stopped.
	if(Time.timeScale != 0.0f)
	{
	    if(moveToNext == true)
		{ 
	        Quaternion rotation = Quaternion.LookRotation(currentWaypoint.transform.position - transform.position);
	        // Slerp turns only part of the way each frame, so the ship curves toward the waypoint
	        // instead of snapping to it.
	        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2f);
	        GetComponent<Rigidbody>().velocity = transform.forward * (Speed - slowifnoMast);
		}
		if(goForever == true && moveToNext == false)
		{
		   GetComponent<Rigidbody>().velocity = transform.forward * (Speed - slowifnoMast);
		}
	}
	}
	void OnTriggerEnter(Collider other)
	{
	  if(other.transform.tag == "enemyWayPoint")
	  {
	    if(other.transform.GetComponent<enemyWayPoint>().switchOn == true)
		{
		   ship.GetComponent<EnemyShipScript>().SwitchOn();
		}
		if(other.transform.GetComponent<enemyWayPoint>().switchOff == true)
		{
		   ship.GetComponent<EnemyShipScript>().SwitchOff();
		}
		if(other.transform.GetComponent<enemyWayPoint>().selfDestruct == true)
		{
		   Destroy(transform.gameObject);
		}
	    // Speed comes from the waypoint just reached, and the trigger is destroyed so it fires
	    // once. At the last waypoint the speed is kept unchanged.
	    if(wayPointNumber + 1 < wayPoints.Length)
	    {
		  Speed = other.GetComponent<enemyWayPoint>().speed;
	      Destroy(other.gameObject);
	      NextWaypoint();
	    }
	   else
	   {
	     moveToNext = false;
		 goForever = true;
	     Destroy(other.gameObject);
	   } 
	  }
	} 
    void NextWaypoint()
	{
	  wayPointNumber++;
	  currentWaypoint = wayPoints[wayPointNumber];
	}

}
