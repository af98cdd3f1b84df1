using UnityEngine;

public class CannonBase : MonoBehaviour { //This script adjusts the wheel's cannon based off touch

	public bool isAiming; //Checks if the player is aiming or not (all changes to aiming - because cannon can aim crazy high)
	public bool isPaused; //Is the game paused aka timescale is 0
	public bool isSelected; //Has the cannon been selected - prepared to be fired
	public bool selTimerAdd; //Is the selTimer currently adding up
	public bool isLeftCannon;
	
	public int cannonLevel; //How powerful is the cannon
	
	public float currentAngle; //What angle are we currently aiming at
	public float removeGUITimer; //How long until the GUI turns off
	public float selectTimer; //How long currently selected
	
	private float regionArea; //How wide our tap area
	private float pixelsPerDegree; //How many screen pixels to each degree
	private float regionLeft;
	private float regionRight;
	private float selectRegionLeft;
	private float selectRegionRight;
	
	public float startAngle; //What angle our cannon should be set to when shooting
	
	public GameObject currentCannon; //Sets the actual cannon model to the object in the inspector
	
	public GameObject iShip; //Ship object
	
	public Camera cam; //Cannon specific camera
	
	public Touch currentTouch; //Current touches
	
	private Vector2 menuPos; //Where is the menu
	
	public int trackTouch = -1; //Keeps track of what finger we're tracking. -1 is a null state
	
	private Vector2 tracePos; //Where is the trace
	
	private Vector3 basePos; //Position of current screen
	
	// Use this for initialization
	void Start () {
		
		startAngle = 0;
		currentAngle = 0;
		// basePos is taken once at Start, so the tap regions stay fixed even if the camera or
		// cannon moves later.
		basePos = cam.WorldToScreenPoint(transform.position);
		
		// The aim region is half the screen wide, centred on the cannon: on a 1000px screen with
		// the cannon at x=300 it runs from 50 to 550.
		regionLeft = basePos.x - Screen.width / 4;
		regionRight = basePos.x + Screen.width / 4;
		
		// The select region is a quarter of the screen wide: 175 to 425 in the same example.
		selectRegionLeft = basePos.x - Screen.width / 8;
		selectRegionRight = basePos.x + Screen.width / 8;
		
		regionArea = regionRight - regionLeft;
		// In the same example, 500px / 180 is about 2.78 px per degree.
		pixelsPerDegree = regionArea / 180;
		
		isSelected = false;
		isAiming = false;
		
		selectTimer = 0;
		selTimerAdd = false;
		
		isPaused = false;
		
		removeGUITimer = 0;
		
		// A level 0 cannon hides its model, but this script keeps running on it.
		if(cannonLevel == 0) {
			
			currentCannon.SetActive(false);
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		isPaused = iShip.GetComponent<PlayerController>().isPaused; //Is the game paused
		
		if(!isPaused){
		
			//Aiming
		
			//If were not aiming, the cannon points its own way
			if(!isAiming && !isSelected && !selTimerAdd) {
			
				// The cannon is held at 90 degrees yaw only while it is idle, so it snaps back the
				// moment aiming and selection both end.
				transform.localEulerAngles = new Vector3(0, 90, 0);
			
			}
			
			//Pass the tracked finger on to the cannon model
			if(trackTouch >= 0) {
				// The finger id is passed to the CannonController every frame, so both scripts
				// follow the same finger.
				currentCannon.GetComponent<CannonController>().trackTouch = trackTouch;
			}
		
			foreach(Touch t in Input.touches) {
				
				// A selection only starts from a touch that begins inside the select region and in
				// the bottom third of the screen.
				if(t.phase == TouchPhase.Began && t.position.x >= selectRegionLeft && t.position.x <= selectRegionRight && t.position.y < Screen.height / 3) {
					
					//Selection
					
					selTimerAdd = true;
					
					trackTouch = t.fingerId;
						
				}
				
				// selectTimer goes up once per frame, so "> 1" turns a held press into aiming
				// after 2 frames, not after a second.
				if(selectTimer > 1) { //If the timer is greater than a second
					isSelected = false; //Set them to not selected
					isAiming = true; //Allow them to aim
				}
				
				// && binds tighter than ||, so this reads as: the touch began and it is outside
				// the region left, right or above. Only the tracked finger clears the state.
				if(t.phase == TouchPhase.Began && t.position.x < selectRegionLeft || t.phase == TouchPhase.Began && t.position.x > selectRegionRight || t.phase == TouchPhase.Began && t.position.y >= Screen.height / 3) {
					if(t.fingerId == trackTouch) {
						isSelected = false; //Unselect
						selectTimer = 0; //Reset the timer
						selTimerAdd = false; //Stop the Timer
						isAiming = false; //Don't let them aim
					}
				}
				
				if(isAiming) { //Aiming
					
					Vector3 screenPos = t.position;
					
					float aimAngle;
					
					if(isLeftCannon) {
					
						// Left and right cannons use different offsets because they sit on
						// opposite sides of the screen; the result is then clamped to plus or
						// minus 45 degrees.
						aimAngle = (basePos.x - t.position.x - (regionLeft / pixelsPerDegree)) * 0.25f;
					
					} else {
						
						aimAngle = ((basePos.x - t.position.x - ((regionLeft - Screen.width/2) / pixelsPerDegree)) / 4);
						
					}
					
					Debug.Log("aimAngle Is " + aimAngle);
					
					if(aimAngle > 45) {
						
						aimAngle = 45;
						
					}
					
					if(aimAngle < -45) {
					
						aimAngle = -45;
						
					
					}
					
					currentAngle = aimAngle;
					
					// The clamped angle is stored for any touch, but the cannon only turns for the
					// tracked finger inside the aim region.
					if(t.position.x >= regionLeft && screenPos.x <= regionRight && t.fingerId == trackTouch) {
						
						transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, currentAngle + 90, transform.localEulerAngles.z);
						
					}
					
				}
				
				if(t.phase == TouchPhase.Ended) { //If the touch has just ended
				
					if(t.position.x >= selectRegionLeft && t.position.x <= selectRegionRight && t.position.y < Screen.height / 3 && t.fingerId == trackTouch) {
			
						// A release within 1 frame of the timer counts as a tap and selects the
						// cannon; a longer hold that turned into aiming does not.
						if(selectTimer <= 1) { //If the timer is less than or equal to a second
							isSelected = true; //Select it for now
						}
					
						selTimerAdd = false; //End the timer
						selectTimer = 0; //Reset the timer
						isAiming = false; //Don't let them aim
						
						if(isSelected) {
							
							// While selected, the GUI timer is set to 5 here. Below it is reduced
							// by 0.4 a frame, but only while unselected, about 13 frames, and it
							// is never allowed below 0.
							removeGUITimer = 5f;
							
						} else {
							removeGUITimer --;
						}
					
					}
				}
			
			}
		
			// The timer is incremented here, after the touch loop, so the checks inside the loop
			// see last frame's value.
			if(selTimerAdd) selectTimer ++; //Whilst timer is add, keep increasing
			if(!selTimerAdd) selectTimer = 0; //Keep it reset until we actually want to use it
		
			
			//Deselection and visual elements
		
			if(!isSelected) removeGUITimer -= 0.4f; //Start Visual timer to start removing GUI
			
			if(removeGUITimer < 0) removeGUITimer = 0; //Make sure it doesn't go below 0
		
		
		}
		
	}
	
	void OnGUI() {
		
		
		
	}
	
	void OnMouseDown() {
		
	}
	
}
