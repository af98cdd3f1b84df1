using UnityEngine;

public class EventTriggerScript : MonoBehaviour { //Event Handler
	
	public bool alert; //Did we trigger an alert
	public bool end; //Are we at the end of our level 
	
	public float newSpeed; //What speed are we to be set to
	
	public GameObject player; //Find player object
	
	public string alertText; //Custom text to be displayed
	
	public Texture alertTexture; //Custom alert screenshot
	
	// Use this for initialization
	void Start () {
		
		alert = false;
		
		player = GameObject.FindWithTag("Player");
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	
	}
	
	void OnTriggerEnter(Collider other) { //Checks when the player hits one of these events
		
		// The trigger's own tag picks which action runs; the same trigger can also end the level
		// through the end flag.
		if(other.transform.tag == "Player" && transform.tag == "SpeedTrigger") { //Trigggers a speed change
			
			other.transform.GetComponent<PlayerController>().speed = newSpeed; //Changes speed to set speed
			
		}
		
		if(other.transform.tag == "Player" && transform.tag == "AlertTrigger") { //Triggers an alert
			
			alert = true; //We are alerted
			// A time scale of 0 freezes physics and deltaTime but not OnGUI, so the Continue
			// button still works.
			Time.timeScale = 0; //We use timescale of 0 to stop the game for the explanation
			
			Debug.Log("Herpus");
			
			player.GetComponent<PlayerController>().currentState = PlayerController.gameState.Alert; //Makes the player state alert so it doesnt draw the GUIs like normal
			
		}
		
		if(other.transform.tag == "Player" && end)
			other.transform.GetComponent<PlayerController>().currentState = PlayerController.gameState.Complete; //Makes the player Show the complete screen
		
		
	}
	
	void OnGUI() {
		
		if(alert) { //If we're alerting
			
			// Screen.width / 100 is integer division, so the box is placed a little short of 30%
			// of the screen on widths that are not multiples of 100.
			GUI.DrawTexture(new Rect ((Screen.width / 100) * 30, (Screen.height / 100) * 30, (Screen.width / 100) * 40, (Screen.height / 100) * 40), alertTexture, ScaleMode.ScaleToFit); //Draw our super awesome texture
			GUI.TextArea(new Rect((Screen.width / 100) * 30, (Screen.height / 100) * 20, (Screen.width / 100) * 30, (Screen.height / 100) * 10), alertText); //Draw our super awesome text
			
			
			if(GUI.Button(new Rect((Screen.width / 100) * 30, (Screen.height / 100) * 70, (Screen.width / 100) * 30, (Screen.height / 100) * 10), "Continue")) { //Okay button
				
				alert = false; //Aint alerting anymore
				player.GetComponent<PlayerController>().currentState = PlayerController.gameState.Play; //Player is back in play mode
				// The time scale is put back to 1 before this trigger destroys itself, so the game
				// does not stay frozen.
				Time.timeScale = 1; //Wohooo we're back in time mode
				
				Destroy(gameObject); //Deletes this alert triggerer
				
			}
			
		}
	}
}
