using UnityEngine;

public class CannonController : MonoBehaviour { //Controls the cannon - visuals and firing

    public AudioClip sCannonBoom;
    
    public bool isSelected; //Is the cannon selected
	
	public bool showReloadTimer; //Check if we should show the reload timer
	
	private Camera thisCam; //Finds our camera
	
	public int cannonLevel; //How strong is the shot
	
	public int lvl1Pwr;
	
	public int lvl2Pwr;
	
	public int lvl3Pwr;
	
	public int shotStrength; //How much damage does the cannon do
	public int traceSegments; //How many trace segments are there
	
	private float shotTimer; //How long have we been shooting for (since first press)
	private float traceTimer;
	private float shotSpeed; //How fast the shots fly
	private float traceDistance; 
	
	private float regionLeft;
	private float regionRight;
	
	public int trackTouch; //Which finger press is being followed
	
	public float horizontal; //Width of screen
	public float reloadTime;
	public float reloadTimer; //This dictates the delay between firing
	public float vertical; //Height of screen
	
	public GameObject cannonModel1; //Cannon skins
	public GameObject player; //Player
	
	public LineRenderer predictionLine; //The line renderer we're using
	
	public Material currentMat; //Our materials that we're currently using (parrot or cannon?)
	public Material traceMat; //Our trajectory material
	public Material traceReloadMat; //Our reloading trajectory material
	
	public Object smoke; //Smoke object
	
	public Rigidbody cannonBall; //Cannon ball
	public Rigidbody tracer; //Trajectory tracer
	
	public Transform spawnTarget;
	
	public Texture2D rTimerBottom; //Reload timer
	public Texture2D rTimerTop;
	public Texture2D rTimerMid;
	
	private Vector3 aimOffset; //How much we aim off from our base angle
	private Vector3 aimPos; //Our new aim position
	private Vector3 basePos; //Our current position
	private Vector3 currentAim; //Our Current Aim angle
	private Vector3 shotSpawn; //Where our shot will spawn
	private Vector3 traceAngle;
	
	public Vector3 currentRotation; //Our current aim rotation - What is used when are fire a cannon shot
	public Vector3 startRotation; //Our starting aim rotation - What we reset the shot rotation to
	
	private Vector3 startVelocity; 

	// Use this for initialization
	void Start () {
		
		// The normal trace material is set before the first LateUpdate, so the line never starts
		// without a material.
		currentMat = traceMat;
		
		horizontal = Screen.width/50;
		vertical = Screen.height/50;
		
		player = GameObject.FindWithTag("Player");
		
		// The starting rotation is stored so the cannon can snap back to it after each shot.
		startRotation = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z);
		currentRotation = startRotation;
		
		traceSegments = 0;
		traceTimer = 0;
		shotTimer = 0;
		
		isSelected = false;
		
	
		
		// Here basePos is still zero, so the regions are centred on screen x=0 until aiming sets
		// basePos.
		shotSpawn = transform.position;
		
		regionLeft = basePos.x - Screen.width / 6;
		regionRight = basePos.x + Screen.width / 6;
		
		// Camera.main is the first enabled camera tagged MainCamera; if none has that tag it is
		// null and aiming throws.
		thisCam = Camera.main;
		
		shotSpeed = 13;
		
		traceDistance = 0;
		
		// The level comes from the parent CannonBase, so that component must be on the direct
		// parent.
		cannonLevel = transform.parent.GetComponent<CannonBase>().cannonLevel;
		
		// SetLevel already assigns shotStrength for levels 1 to 3, so the ifs below only repeat
		// it; level 0 leaves it unchanged.
		SetLevel(cannonLevel);
		
		if(cannonLevel == 1) {
			shotStrength = lvl1Pwr;
		}
		if(cannonLevel == 2) {
			shotStrength = lvl2Pwr;
		}
		if(cannonLevel == 3) {
			shotStrength = lvl3Pwr;
		}
		
	}
	
	void LateUpdate() {
		
		if(isSelected) { //If its selected, add segments
		
			// 210 trace points at the default 0.02s fixed step covers about 4.2 seconds of flight.
			traceSegments = 210;
		
		} else { //Reset back to normal
			
			traceSegments = 0;
		}
		
		//Reload Timer
		if(Time.timeScale == 1 && reloadTimer > 0) reloadTimer -= Time.deltaTime;
		if(reloadTimer <= 0) {
			
			currentMat = traceMat;
			
			showReloadTimer = false;
			
			reloadTimer = 0;
		}
		// From 0 up to 1 second left, the material is whatever it was last set to, so the reload
		// colour stays until the timer reaches 0.
		if(reloadTimer >= 1) {
			
			currentMat = traceReloadMat;
			
		}
		
		// The material is set here and again in UpdatePredictionLine; either one alone would do.
		predictionLine.material = currentMat;
		
		UpdatePredictionLine();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
			
			foreach(Touch t in Input.touches) {
				
				
				if(t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) { //If were not done with the touch
						
					if(transform.parent.GetComponent<CannonBase>().isAiming) { //If were aiming
					
						// A deltaTime of 0 means the game is paused, so paused frames neither
						// select the cannon nor count the timers up.
						if(Time.deltaTime != 0 && t.fingerId == trackTouch) {
							
							isSelected = true; //Yep were selected
							
							traceTimer ++; //Count up, used to handle the transition from tracing just holding the button (which is put in here because I want to do a trace) and firing
							shotTimer ++; //Used to handle the transition from just holding the button (but not doing a trace) and firing
						
							basePos = thisCam.WorldToScreenPoint(transform.parent.transform.position); //What is our base position
							
							Vector3 screenPos = t.position; //Finger Screen Position on screen
							
							// The vertical aim range is one screen height centred on the cannon,
							// split into 100 steps.
							float upper = basePos.y + (Screen.height / 2); //Divide the end area
							float lower = basePos.y - (Screen.height / 2); //See line above
							
							float yRange = upper - lower; //Our Height region
							
							float anglePixel = yRange / 100; //Angle for each pixel
							
							// lower is subtracted from a difference that is already relative to
							// the cannon, so aimAngle is offset. It is only clamped to 10 to 40
							// after shotSpeed has been worked out from it.
							float aimAngle = (basePos.y - t.position.y - lower) / anglePixel; //What our aimAngle is going to be
							
							// shotSpeed uses the unclamped angle: an angle of 60 gives 14 + 12 =
							// 26, even though the cannon pitch stops at 40.
							shotSpeed = 14 + (aimAngle / 5); //Increases with angle cuz think the cannon is heavy?
							
							if(aimAngle > 40) {
								aimAngle = 40;
							}
							
							if(aimAngle < 10) {
								aimAngle = 10;
							}
							
							Debug.Log(aimAngle);
							
							
							if(t.position.y <= upper && screenPos.y >= lower && t.fingerId == trackTouch) { //If the touch is within our region
							
								if(t.position.x >= regionLeft) { //And if we're in this x screen position
									if(t.position.x <= regionRight) { //And its to this x screen position
										//AIM SHOT
										//Set the aim position from the finger position
										aimPos = thisCam.ScreenToWorldPoint(t.position);
										
									}
								}
								
								transform.localEulerAngles = new Vector3(aimAngle, transform.localEulerAngles.y, transform.localEulerAngles.z);
								
								currentRotation = new Vector3(aimAngle, transform.localEulerAngles.y, transform.localEulerAngles.z);
							
							}
						
						}
					
					}
					
				}
				
				// A shot needs the finger held for at least 2 counted frames, so a quick tap does
				// not fire.
				if(t.phase == TouchPhase.Ended && shotTimer >= 2 && t.fingerId == trackTouch) { //If were done firing
						
					if(reloadTimer <= 0) {
					
						shotSpawn = transform.position;
					
						Rigidbody clone = Instantiate(cannonBall, shotSpawn, transform.rotation) as Rigidbody;
						
						// canHit is reset on every clone so the ball starts unable to hit until
						// something else sets it.
						clone.GetComponent<CannonBallScript>().canHit = false; //DONT REMOVE THISSSS
						clone.GetComponent<CannonBallScript>().power = shotStrength;
						
						// The ship's forward speed is added so the ball keeps pace with the moving
						// ship.
						clone.GetComponent<Rigidbody>().velocity = -transform.forward * shotSpeed + (player.GetComponent<PlayerController>().wheelCam.transform.forward * player.GetComponent<PlayerController>().speed); //This moves the cannon in the right direction
						
						Instantiate(smoke, shotSpawn, tracer.rotation); //this is the little smoke explosion right on the cannon.
						
						isSelected = false; //We are no longer selected
						shotTimer = 0; //Resets the shot timer
						reloadTimer = reloadTime; //starts the reload timer
						
						showReloadTimer = true; //show the reload timer
						
						GetComponent<AudioSource>().clip = sCannonBoom;
						GetComponent<AudioSource>().Play();						
						
						//Correct cannon rotation to starting position
						transform.localEulerAngles = startRotation;
						
						isSelected = false;
					
					} else {
					
						shotTimer = 0;
						aimOffset = new Vector3(0,0,90);
						isSelected = false;
				
				}
					
						
				}
				
				// This also runs right after a shot, and for any finger, not only the tracked one,
				// so any release within 10 frames clears the selection.
				if(t.phase == TouchPhase.Ended && shotTimer < 10) {
					
					shotTimer = 0; //if we're reloading, don't shoot
					aimOffset = new Vector3(0,0,90);
					isSelected = false;
					
				}
				
				
			}
	}
	
	void UpdatePredictionLine() {
		
		// A vertex count of 0 hides the line while the cannon is not selected.
		predictionLine.SetVertexCount(traceSegments);
		predictionLine.material = currentMat; //Our currently active material (reloading or not)
		
		Vector3 lastPos = transform.position; //Set the next line render to our position so we dont get a gap between the canon and the trace
		
		for(int i = 0; i < traceSegments; i++) { //For all our trace segments
			// This uses the same launch velocity as the real shot, so the trace matches where the
			// ball flies.
			Vector3 screenPoint = GetTrajectoryPoint(transform.position, -transform.forward * shotSpeed + (player.GetComponent<PlayerController>().wheelCam.transform.forward * player.GetComponent<PlayerController>().speed), i, Physics.gravity); //Get us a point in our loop
			
			predictionLine.SetPosition(i,screenPoint); //Set a position in our line render
			
			lastPos = screenPoint; //This is our last position, so next loop we have the correct start position for our line
			
			predictionLine.SetPosition(i,screenPoint); //Render the line
		}
		
	}
	
	
	//Calculates a point of the prediction trace
	
	Vector3 GetTrajectoryPoint(Vector3 startingPosition, Vector3 initialVelocity, float timestep, Vector3 gravity)
    {
        float physicsTimestep = Time.fixedDeltaTime; //Get the physics timestep because we want it to look accurate
        // The velocity and gravity are scaled per physics step so that timestep counts steps, not
        // seconds.
        Vector3 stepVelocity = physicsTimestep * initialVelocity; //Get our current velocity
        Vector3 stepGravity = physicsTimestep * physicsTimestep * gravity; //Get our gravity 
        // The (n² + n)/2 term follows how Unity adds gravity to velocity before moving each step:
        // after 2 steps the drop is 3 times g·dt².
        return startingPosition + timestep * stepVelocity + (((timestep * timestep) + timestep) / 2) * stepGravity; //Return us a point in the trajectory
    }
	
	
	//UNUSED
	public void Selected() {
		
	}
	
	/// <summary>
	/// This only handles levels 1 and 2, and its reload times are different from the ones SetLevel
	/// uses.
	/// </summary>
	public void UpgradeCannon (int newLevel) {
		
		gameObject.SetActive(true);
		
		cannonLevel = newLevel; //Gets our player to increase the cannon level
		
		switch(cannonLevel) { //Checks the level
			
		case 1: //Level 1 is cannon 1 animations with level 1 stats
			
			cannonModel1.gameObject.SetActive(true); //Turn on respective model
			
			reloadTime = 2; //Set the stats
			shotStrength = lvl1Pwr;
			
			
			break;
		case 2: //Lvl 2 is cannon 2 animations with lvl 2 stats
			
			cannonModel1.gameObject.SetActive(false); 
			
			reloadTime = 1.6f; //New Stats
			shotStrength = lvl2Pwr;
			
			break;
		}
		
	}
	
	public void SetLevel(int curLevel) {
		
		// This switches on the field cannonLevel, not on the curLevel argument, so callers have to
		// set the field first.
		switch(cannonLevel) {
			
		case 0:

			cannonModel1.gameObject.SetActive(false);
			
			break;
		case 1:

			cannonModel1.gameObject.SetActive(true);
			
			reloadTime = 2.4f; //New Stats
			shotStrength = lvl1Pwr;
			
			break;
		case 2:

			cannonModel1.gameObject.SetActive(false);

			reloadTime = 2.1f; //New Stats
			shotStrength = lvl2Pwr;
			
			break;
		case 3:

			cannonModel1.gameObject.SetActive(false);

			reloadTime = 2.0f; //New Stats
			shotStrength = lvl3Pwr;
			
			break;
			
		}
		
	}
	
	void OnGUI() {
		
		if(player.GetComponent<PlayerController>().currentState == PlayerController.gameState.Play && showReloadTimer) {
		
		// The bar width depends on the reload time, and the top bar shrinks as reloadTimer runs
		// down. Screen.width/100 is integer division.
		GUI.DrawTexture(new Rect((basePos.x - horizontal * 5),vertical * 40,Screen.width/100 * reloadTime * 10,vertical * 2), rTimerBottom); //Timer has divided the width by 100 then multiplied the reload time cuz i wanted the timer size dependant on what we're reloading size
		GUI.DrawTexture(new Rect((basePos.x - horizontal * 4.75f),vertical * 40.5f,Screen.width/100 * reloadTime * 10,vertical), rTimerMid);
		GUI.DrawTexture(new Rect((basePos.x - horizontal * 5),vertical * 40.6f,Screen.width/100 * reloadTimer * 10,vertical * 0.8f), rTimerTop);
			
		}
	}
}
