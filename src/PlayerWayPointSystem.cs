/*
 * Steers a rigidbody through an ordered array of waypoint objects. While time runs, it turns
 * slowly toward the current waypoint but moves along the PlayerController wheelCam's forward
 * direction at Speed. On touching a WayPoint trigger, it can switch the ship's EnemyShipScript on
 * or off, or destroy itself. Unless the last waypoint is current, it also takes that trigger's
 * speed, advances to the next waypoint and destroys the trigger.
 */
using UnityEngine;

public class PlayerWayPointSystem : MonoBehaviour {
    
    public float Speed;
    public GameObject currentWaypoint;
	public GameObject ship;
    public GameObject[] wayPoints;
    public int wayPointNumber;
    
	// Use this for initialization
	void Start () {
       
        wayPointNumber = 0;
        // An empty wayPoints array throws here.
        currentWaypoint = wayPoints[0];
        
        
       
	}
	
	// Update is called once per frame
	void Update () {
        // Frozen while PlayerController has timeScale at zero, as in pause, dying or level
        // complete.
        if(Time.timeScale != 0){
		Quaternion wRotation = Quaternion.LookRotation (currentWaypoint.transform.position - transform.position);
        //rotate slowly over time
        transform.rotation = Quaternion.Slerp(transform.rotation, wRotation, Time.deltaTime * .5f);
        //advance
        GetComponent<Rigidbody>().velocity = ship.GetComponent<PlayerController>().wheelCam.transform.forward * Speed;
		}
	}
    
    private void OnTriggerEnter(Collider other)
    {
        if(other.transform.tag == "WayPoint")
        {
        
            if(other.transform.GetComponent<enemyWayPoint>().switchOn)
            {
			ship.GetComponent<EnemyShipScript>().SwitchOn();
			
            }
			
			if(other.transform.GetComponent<enemyWayPoint>().switchOff)
			{
			ship.GetComponent<EnemyShipScript>().SwitchOff();
			}
			if(other.transform.GetComponent<enemyWayPoint>().selfDestruct)
			{
			Destroy(transform.gameObject);
            }
            // This keeps NextWaypoint inside the array; at the last waypoint the trigger stays and
            // Speed is unchanged.
            if (wayPointNumber+1 < wayPoints.Length){
            Speed = other.GetComponent<enemyWayPoint>().speed;
            NextWaypoint();
            Destroy(other.gameObject);
            }
        }
    }
    
    private void NextWaypoint()
    
    {
        wayPointNumber++;        
        currentWaypoint = wayPoints[wayPointNumber];
    }
}
