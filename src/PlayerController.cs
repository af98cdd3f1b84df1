using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Drives the player ship through a state machine. Begin, Play, Paused, Dying, Dead and Complete
/// are the states acted on here. Touch hits on cannonballs score, trigger contacts deal damage, and
/// OnGUI draws the screen for the current state.
/// </summary>
public class PlayerController : MonoBehaviour {

	private const string Address = "http://twitter.com/intent/tweet";

	public float fadeSize;
	
	public enum gameState {
		
		Begin,
		Paused,
		Play,
		GameOver,
		TryAgain,
		MainMenuCheck,
		QuitCheck,
		Dying,
		Dead,
		Complete,
		Alert
	}
	
	
	public gameState currentState;
		public int beginTimer;
		public Texture begin1;
		public Texture begin2;
		public Texture begin3;
		public Texture beginCurrent;
		public Texture beginGO;
	
		public bool aboveWater;
		public Vector3 pVelocity;
		public Color waterCol;
		public float speed;
		public int currentHP;
		public float hitpoints;
		public int maxHP;
		public float hpLength;
		public bool rolledAd;
		public float gold;
		public bool doublePoints;
		public bool hasGoldUpdated;
		public int dieTimer;
	
		private GameObject go;
		//Camera
		public Camera cannonCam;
		public Camera currentCam;		
		public Camera wheelCam;
		public GameObject screenTracer;
	
		public float score;
		public string curScoreString;
		public char[] digits;
	
		public string curGoldString;
		public char[] gDigits;
	
		public Object knockDownEffect;
		public Texture2D[] scoreSprites;
	
	//HUD
	public Texture fade;
	public Texture guiBG;
	public bool isPaused;
	public int quitTimer;
	
	//HUD...Top Left
	public Texture scoreButton;
	public Texture pauseButton; //<-- Button..triger to switch to pause state
	//HUD...Top Right
	public Texture hpBar;
	public Texture hpBG;
	public Texture goldIcon;
	public float dblPointTimer;
	public Texture dblpntsHUD;
	
	
	//HUD...Pause
	public Texture ResumeButton; //<-- Button of pause list for resume
	public Texture RetryButton;
	public Texture MainMenuButton;
	public Texture QuitButton;
	//HUD...GameOver
	public Texture FinalScreenImage;
	public Texture ReplayButton;
	public Texture ShareButton; //<-- Tweet Button
	public Texture BGScreen;
	public bool isFinalScore;
	public int shareFinalScore;
	
	public int adRoll;
	public GameObject adContainer;
	
	// Use this for initialization
	void Start () {
		// Random.Range with ints excludes the upper bound, so adRoll is 1 to 15. The ad container
		// shows on death for 13 to 15 (3 in 15) and on completion only for 15 (1 in 15).
		adRoll = Random.Range(1, 16);
		Debug.Log(adRoll);
		hasGoldUpdated = false;
	
		beginTimer = 0;
		currentHP = 100;
		dieTimer = 0;
		fadeSize = 0;
		maxHP = 100;
		quitTimer = 0;
		dblPointTimer = 0.0f;
		score = 0;
		// Time.timeScale is global and survives scene reloads, so a level restarted from a frozen
		// pause, death or results screen must set it back to 1.
		Time.timeScale = 1;
		aboveWater = true;
		cannonCam.enabled = true;
		currentCam = wheelCam;
		currentState = gameState.Begin;
		if(GUI.color.Equals(Color.black)){
		}
		hpLength = Screen.width/10;
		isPaused = false;
		wheelCam.enabled = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rebuilt each frame so OnGUI can draw one sprite per character; a score of 125 becomes
		// '1','2','5'.
		curScoreString = score.ToString();
		digits = curScoreString.ToCharArray();
				
		curGoldString = gold.ToString();
		gDigits = curGoldString.ToCharArray();
		
		
		if(dblPointTimer > 0)
		{
			dblPointTimer -= Time.deltaTime;
		}
		
		// Runs after the countdown, so double points ends on the frame the timer reaches zero and
		// stays off while it is zero.
		if(dblPointTimer <= 0)
		{
			doublePoints = false;
		}
		
		//-------------------------------
		//gameState.Dying <--player died-
		//Sets off death timer to begin-
		//the fade out effect, then end game-->
		if(currentState == gameState.Dying)
		{
			if(adRoll >= 13)
			{
				adContainer.SetActive(true);
			}
			// Counts frames rather than seconds because AdjustHP froze time on death, leaving
			// Time.deltaTime at 0. 120 frames is about two seconds at 60 fps.
			dieTimer++;
			// Integer division: a 1080 px screen grows the fade by 3 px per frame, and a screen
			// under 300 px not at all. A negative fadeSize moves the rect's top above the screen
			// and adds twice that amount to its height.
			fadeSize -= Screen.height/300;
			if(dieTimer > 120)
			{
			currentState = gameState.Dead;
			// Stops the ship's rigidbody once the death screen takes over.
			this.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			}
		}
		
		if(currentState == gameState.Complete)
		{
			if(adRoll >= 15)
			{
				adContainer.SetActive(true);
			}
			// Re-applied every frame while Complete, keeping the results screen frozen.
			Time.timeScale = 0;
		}
		
		//-------------------------------
		//gameState.Begin <-- switches on-
		//at the beginning of the level -
		//and switches straight to Play <-
		//-------------------------------
		if(currentState == gameState.Begin)
		{
			// Begin lasts a single Update, so the Begin drawing in OnGUI shows only until then.
			currentState = gameState.Play;
			fadeSize += Screen.height/Time.time;
		}
		
		//-------------------------------
		//gameState.Play <-- switches on-
		//if the level is playing, but  -
		//if it is not paused.		  --
		//-------------------------------
		if(currentState == gameState.Play)
		{
			// Moves along wheelCam's forward axis, not the ship's own, at speed units per second.
			transform.Translate(0,0, Time.deltaTime * speed, wheelCam.transform);
			
			foreach(Touch touch in Input.touches){
				RaycastHit hit;
				Physics.Raycast (Camera.main.ScreenPointToRay(touch.position), out hit, 1000f);
				// Clearing canHit stops a second touch in the same frame from scoring the same
				// ball again, since Destroy only takes effect at the end of the frame.
				if(hit.collider != null && hit.collider.gameObject.tag == "eCannonBall" && hit.collider.GetComponent<CannonBallScript>().canHit && !isPaused)
				{
				hit.collider.GetComponent<CannonBallScript>().canHit = false;
				Destroy(hit.collider.gameObject);
				// Still readable here because the destroyed object lingers until the frame ends.
				Vector3 cHitSpot = hit.collider.transform.position;
				Instantiate(knockDownEffect, cHitSpot,this.transform.rotation);
				score = score + (doublePoints ? 10 : 5);
				gold++;
				}	
			}
		}
	}
	
	
	/// <summary>
	/// Each state draws independently; states with no branch here draw nothing.
	/// </summary>
	void OnGUI(){
		
		
		//HUD...GUI
		
		
		if(currentState == gameState.Begin)
		{
			// Draws the fade band only while its top edge is above its bottom edge, that is while
			// fadeSize is under half the screen height.
			if(fadeSize < Screen.height - fadeSize)
			{
				GUI.DrawTexture(new Rect(0,0+fadeSize, Screen.width, Screen.height-(fadeSize*2)), fade);
			}
			
			GUI.DrawTexture(new Rect((Screen.width/100)*20,(Screen.height/100)*20,(Screen.width/100)*60,(Screen.height/100)*60), beginCurrent);
		}
		
		if(currentState == gameState.Dying)
		{
			GUI.DrawTexture(new Rect(0,0+fadeSize, Screen.width, Screen.height-(fadeSize*2)), fade);
		}
			if(currentState == gameState.Dead)
			{
			
				GUI.DrawTexture(new Rect(0,0+fadeSize, Screen.width, Screen.height-(fadeSize*2)), fade);
			//Game over screen
			//----------------
			if(GUI.Button(new Rect((Screen.width/100)*30,(Screen.height/100)*40,(Screen.width/100)*40,(Screen.height/100)*20), "Try Again?")){
				Application.LoadLevel(Application.loadedLevel);
			}
			
			// Drawn after the button on the same rect, so the texture covers the label while the
			// button still takes the click. The same pattern repeats below.
			GUI.DrawTexture(new Rect((Screen.width/100)*30,(Screen.height/100)*40,(Screen.width/100)*40,(Screen.height/100)*20), RetryButton);
		}
		
		if(currentState == gameState.Play){
		
		//gui code that can apply to any time the game is playing
		
		//----------------   	SCORE DISPLAY	  --------------
		GUI.DrawTexture(new Rect(0, 0,(Screen.width/100)*23, (Screen.height/100)*15), scoreButton);
		
			if(doublePoints)
			{
		GUI.DrawTexture(new Rect((Screen.width/100)*35, Screen.height/100*2,(Screen.width/100)*35, (Screen.height/100)*10), dblpntsHUD);
			}
			
			if(!doublePoints)
			{
			}
		// Group coordinates are relative and anything past its rect is clipped, which bounds how
		// many digits show.
		GUI.BeginGroup(new Rect(Screen.width/100 *1,Screen.height/100 *6, (Screen.width/100)*20, (Screen.height/100)*10));
		
		for(int i = 0; i < curScoreString.Length;i++){
			char c = digits[i];
			// char.GetNumericValue turns '0' to '9' into 0 to 9, so scoreSprites must hold the ten
			// digit sprites in that order.
			GUI.DrawTexture(new Rect(Screen.width/100 * (0.04f + i*( 2.7f)), Screen.height/100 * 0.3F, Screen.width/100*2.8f, Screen.height/100*3.0f), scoreSprites[(int)char.GetNumericValue(c)]);
		}
		
		GUI.EndGroup();
		//----------------	Score End Display------------------
		
		//----------------   GOLD DISPLAY  --------------
		GUI.DrawTexture(new Rect((Screen.width/100)*12, (Screen.height/100)*1,(Screen.width/100)*5, (Screen.height/100)*5), goldIcon);
		
		GUI.BeginGroup(new Rect(Screen.width/100 *12,(Screen.height/100)*6, (Screen.width/100)*20, (Screen.height/100)*12));
		
		for(int i = 0; i < curGoldString.Length;i++){
			char c = gDigits[i];
			GUI.DrawTexture(new Rect(Screen.width/100 * (0.5f + i*( 3.1f)), Screen.height/100 * 0.5f, Screen.width/100*3f, Screen.height/100*3f), scoreSprites[(int)char.GetNumericValue(c)]);
			
		}
		
		GUI.EndGroup();
		//----------------	GOLD End Display------------------
		
		//----Health---/
		//----Bar
		
		GUI.DrawTexture(new Rect((Screen.width/100)*40, (Screen.height/100)*92,(Screen.width/100)*maxHP/5, (Screen.height/100)*6), hpBG);
		// Screen.width/100 is integer division. At 1920 px the background is 19*100/5 = 380 px and
		// the full bar 19*100/5.25, about 362 px, so the bar sits inside its frame.
		GUI.DrawTexture(new Rect((Screen.width/100)*40.5f, (Screen.height/100)*93,(Screen.width/100)*currentHP/5.25f, (Screen.height/100)*4), hpBar);
		
		
		
		// The "none" style drops the default button look so only the texture shows.
		if(GUI.Button(new Rect((Screen.width/100)*90,(Screen.height/100)*1,(Screen.width/100)*15, (Screen.height/100)*10), pauseButton, "none")){
			PauseGame();
			
		}
		}
		
		if(currentState == gameState.Paused){
			//GUI pause screen
			//----------------
			
			//Resume button
			
			if(GUI.Button(new Rect((Screen.width/100)*34,(Screen.height/100)*16,(Screen.width/100)*34, (Screen.height/100)*16), "Resume")){
			UnPauseGame();
			}
			GUI.DrawTexture(new Rect((Screen.width/100)*34,(Screen.height/100)*16,(Screen.width/100)*34, (Screen.height/100)*16), ResumeButton);
			
			//Retry Button
			if(GUI.Button(new Rect((Screen.width/100)*34,(Screen.height/100)*38,(Screen.width/100)*34, (Screen.height/100)*16), "Retry")){
			Application.LoadLevel(Application.loadedLevel);
			}
			GUI.DrawTexture(new Rect((Screen.width/100)*34,(Screen.height/100)*38,(Screen.width/100)*34, (Screen.height/100)*16), RetryButton);
			
			//Main Menu Button
			if(GUI.Button(new Rect((Screen.width/100)*34,(Screen.height/100)*60,(Screen.width/100)*34, (Screen.height/100)*16), "Main Menu")){
			Application.LoadLevel("MainMenu");
			}
			GUI.DrawTexture(new Rect((Screen.width/100)*34,(Screen.height/100)*60,(Screen.width/100)*34, (Screen.height/100)*16), MainMenuButton);
			//Quit Button
			if(GUI.Button(new Rect((Screen.width/100)*34,(Screen.height/100)*80,(Screen.width/100)*34,(Screen.height/100)*16), "Quit")){
			Application.Quit();
			}
			GUI.DrawTexture(new Rect((Screen.width/100)*34,(Screen.height/100)*80,(Screen.width/100)*34, (Screen.height/100)*16), QuitButton);
		}
		
		if(currentState == gameState.Complete){
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), BGScreen);
			//HP 
			float bonus = currentHP * 5;
			//Score 
			float	finalScore = score + bonus;
				
			// The final score adds 5 per remaining HP: a score of 120 with 60 HP gives a bonus of
			// 300 and 420 in all. Recomputed on every OnGUI call.
			shareFinalScore = (int)finalScore;
			
			//Score and Bonus sprite numeral transform
			curScoreString = finalScore.ToString();
			digits = curScoreString.ToCharArray();			
			
			//Final Score Completion Screen
			GUI.DrawTexture(new Rect((Screen.width/100)*20,(Screen.height/100)*3,(Screen.width/100)*60, (Screen.height/100)*75), FinalScreenImage);
			
			//Score bonus
			string bonusString = bonus.ToString();
			char[] bChars = bonusString.ToCharArray();
			//Numbers
			for(int i = 0; i < curScoreString.Length;i++){
				char c = digits[i];
				GUI.DrawTexture(new Rect(Screen.width/100 * (46 + (i*4.1f)), Screen.height/100 * 26, Screen.width/100*4.2f, Screen.height/100*5.0f), scoreSprites[(int)char.GetNumericValue(c)]);
			}
			
			for(int i = 0; i < bonusString.Length;i++){
				char c = bChars[i];
				GUI.DrawTexture(new Rect(Screen.width/100 * (46 + (i*4.1f)), Screen.height/100 * 42, Screen.width/100*4.2f, Screen.height/100*5.0f), scoreSprites[(int)char.GetNumericValue(c)]);
			}
				
			for(int i = 0; i < curGoldString.Length;i++){
				char c = gDigits[i];
				GUI.DrawTexture(new Rect(Screen.width/100 * (46 + (i*4.1f)), Screen.height/100 * 60, Screen.width/100*4.2f, Screen.height/100*5.0f), scoreSprites[(int)char.GetNumericValue(c)]);
			}
			
			//Custom Buttons
			//Share
			if(GUI.Button(new Rect((Screen.width/100)*35,(Screen.height/100)*75,(Screen.width/100)*30, (Screen.height/100)*20), "Share")){
			Share(shareFinalScore, (int)gold);
			Debug.Log ("PlxTweetThis");
			}
			GUI.DrawTexture(new Rect((Screen.width/100)*35,(Screen.height/100)*75,(Screen.width/100)*30, (Screen.height/100)*20), ShareButton);
			//Replay Level
			if(GUI.Button(new Rect((Screen.width/100)*5,(Screen.height/100)*75,(Screen.width/100)*28, (Screen.height/100)*20), "Replay")){
			Application.LoadLevel(Application.loadedLevel);
			}
			GUI.DrawTexture(new Rect((Screen.width/100)*5,(Screen.height/100)*75,(Screen.width/100)*28, (Screen.height/100)*20), ReplayButton);
			
			//Main Menu
			if(GUI.Button(new Rect((Screen.width/100)*67,(Screen.height/100)*75,(Screen.width/100)*28, (Screen.height/100)*20), "Return To Main Menu")){
			Application.LoadLevel("MainMenu");
			}
			GUI.DrawTexture(new Rect((Screen.width/100)*67,(Screen.height/100)*75,(Screen.width/100)*28, (Screen.height/100)*20), MainMenuButton);
			
			//Code to add gold to accumulated player gold to be shown in menu later
			if(!hasGoldUpdated)UpdateAccountGoldCount();
			
			
			
			
		}
		
		
	}
	
	//<summary>
	//'Adjust HP' is used when the player is hit, to change the counters on
	//hitpoints, colors, the energy bar, etc.  It is called with the int value of the damage
	//taken from the hit.
	//</summary>
	public void AdjustHP(int adj){
		// A negative adj heals, capped at maxHP. hpLength is a tenth of the screen width scaled by
		// HP: 1920 px at 50 of 100 HP gives 96 px.
		hitpoints -= adj;
		
		currentHP -= adj;
		// Death freezes time, but Update keeps running, which lets the Dying frame counter finish.
		if(currentHP < 1)
		{
			currentState = gameState.Dying;
			currentHP = 0;
			Time.timeScale = 0;
		}
		if(currentHP > maxHP){
		currentHP = maxHP;
		}
		//set max hp to 1 to prevent divide by zero error
		if(maxHP < 1){
		maxHP = 1;
		}
		//get energy bar length, such that it is dynamically sized relative
		//to its container
		hpLength = (Screen.width/10) * ((float)currentHP/(float)maxHP);
	
	}
	
	//<summary>
	//Pauses the game
	//</summary>
	public void PauseGame(){
		// A zero timeScale halts deltaTime-based movement and physics; isPaused also blocks touch
		// scoring.
		Time.timeScale = 0;
		isPaused = true;
		currentState = gameState.Paused;
	}
		//Unpause (aka play)
		public void UnPauseGame(){
			Time.timeScale = 1;
			isPaused = false;
			currentState = gameState.Play;
		}
	
	
	
	//Collision with physics bodies Collision<--(works well with rigidbodies and collisions)
	void OnCollisionEnter(Collision other){
	
	}
	
	//Trigger contact<--(used by most things in this game)
	void OnTriggerEnter(Collider other){
	
	
	
		if(other.transform.tag == "eCannonBall"){
			
			AdjustHP(other.transform.GetComponent<CannonBallScript>().power);
			Destroy(other.gameObject);
		}
		
		// Rams deal a fixed 20 damage; Enemy contact below removes the object with no damage.
		if(other.transform.tag == "Ram"){
			
			AdjustHP(20);
			Destroy(other.gameObject);
		}
		
		if(other.transform.tag == "Enemy"){
			
			Destroy(other.gameObject);
		}
		
		// Traps stay in the scene; zeroing Damage makes each trap hurt only once.
		if(other.transform.tag == "Trap"){
			AdjustHP(other.transform.GetComponent<StoneTrapScript>().Damage);
			other.transform.GetComponent<StoneTrapScript>().Damage = 0;
		}
		
		if(other.transform.tag == "Chaser"){
			AdjustHP(other.transform.GetComponent<PlayerChaser>().damage);
			// Zeroed before the deferred Destroy, so another contact in the same frame deals
			// nothing.
			other.transform.GetComponent<PlayerChaser>().damage = 0;
			Destroy(other.gameObject);
	
		}
		
		if(other.transform.tag == "Meteor"){
			AdjustHP(other.transform.GetComponent<MeteorScript>().mDamage);
			other.transform.GetComponent<MeteorScript>().mDamage = 0;
			Destroy(other.transform.gameObject);
	
		}
	}
		
		//Save Per Device, May need to be changed per platform
		private void UpdateAccountGoldCount(){
			
			//Get Current Player Account Gold
			float cgold = PlayerPrefs.GetFloat("ProfileGold");
			//"Earn" Gold from Level
			float totalGold = cgold + gold;
			//Save Gold to Account
			PlayerPrefs.SetFloat("ProfileGold", totalGold);
			//Stops this code from keeping the gold saved every frame
			hasGoldUpdated = true;
		}

		
		/// <summary>
		/// Counts down from whole seconds since level load; beginTimer stops updating once it
		/// reaches 5. The ranges overlap at 2 and 3, where the later test wins: 2 shows begin1 and
		/// 3 shows beginGO.
		/// </summary>
		private void BeginTimerActions(){
			//Make progress this level and setting the speed as inner cone cycles through
			transform.Translate(0,0, Time.deltaTime * speed, wheelCam.transform);
			
				if(beginTimer < 5){
				beginTimer = (int)Time.timeSinceLevelLoad;
				}
			if(beginTimer < 1){
			beginCurrent = begin3;
			}
			
			if(beginTimer >= 1 && beginTimer <= 2){
			beginCurrent = begin2;
			}
			
			if(beginTimer >= 2 && beginTimer <= 3){
			beginCurrent = begin1;
			}
				
			if(beginTimer >= 3 && beginTimer <= 4){
			beginCurrent = beginGO;
			}
			
			// Play starts at exactly 4 seconds.
			if(beginTimer == 4){
				currentState = gameState.Play;
			}
		
		}
		
		public static void Share(int score, int gold)
		{
		    string language = "en";
		    string sScore = score.ToString();
		    string sGold = gold.ToString();
		    string message = "I just hit a score of " + sScore + "\n with a total haul of " + sGold + " gold! \n Can you beat that? Try War At Sea! https://play.google.com/store/apps/details?id=com.SelteZo.WarAtSea&hl=en";
		    // EscapeURL encodes the message, including its line breaks, and the language for the
		    // tweet intent query string.
		    Application.OpenURL(Address + "?text=" + WWW.EscapeURL(message) + "&lang=" + WWW.EscapeURL(language));
		}

}
