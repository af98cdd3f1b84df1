using UnityEngine;

/// <summary>
/// An enemy cannon: while isActive and time runs, fires its ball at the player once every reload time.
/// </summary>
public class EnemyCannonScript : MonoBehaviour {

	public bool isActive;
	public GameObject ball;
	public int power;
	public float reloadTime;
	public float reloadTimer;
	public float shotSpeed = 8f;
	void Start () {
	reloadTimer = reloadTime;
	}
	
	void Update () {
	if(isActive == true && Time.timeScale != 0.0f)
	{
	   reloadTimer -= Time.deltaTime;
	   if(reloadTimer <= 0)
	   {
	      reloadTimer = reloadTime;
	      GameObject player = GameObject.FindWithTag("Player");
	      GameObject shot = Instantiate(ball, transform.position, transform.rotation) as GameObject;
	      shot.GetComponent<CannonBallScript>().canHit = true;
	      shot.GetComponent<CannonBallScript>().power = power;
	      shot.GetComponent<Rigidbody>().velocity = (player.transform.position - transform.position).normalized * shotSpeed;
	   }
	}
	}
}
