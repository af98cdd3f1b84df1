/*
 * Holds per-waypoint flags and a speed that WayPointSystem reads when a ship enters it.
 */
using UnityEngine;

public class enemyWayPoint : MonoBehaviour {
    public GameObject targetObj;
	public bool switchOn;
	public bool switchOff;
	public bool selfDestruct;
	public float speed;
	void Start () {
	
	}
	
	void Update () {
	
	}
}
