using UnityEngine;
using UnityEngine.Advertisements;

public class MainMenuScript : MonoBehaviour { //Draws and handles the main menu screens
	
	public enum menuState { //Used for handling all the different menu states we can access
		
		Main = 1,
		Quit = 2,
		ConfirmQuit = 3,
		Options = 4,
		Campaign = 5,
		Store = 6,
		BuyCannonSkins = 7,
		BuyParrotSkins = 8,
		Inventory = 9,
		InventoryCannon = 10,
		InventoryParrot = 11
		
		}
	public enum storeState //Used for handling the different states of the store (used for purchases and cannon / parrot combinations and purchases.
	{
		Front = 1,
		Confirm = 2,
		ThankYou = 3
	}
	
	public Texture MainScreen;
	
	public Texture playButton;
	
	public Camera cam;
	
	public GameObject GameController;
	
	public float horizontal;
	public float vertical;
	
	public menuState currentState; 
	public storeState currentStoreState;
	
	// Use this for initialization
	void Start () {
		// Screen.width/50 is integer division, so horizontal is truncated: on a 1366-wide screen
		// it is 27, not 27.32, and the layout grid is slightly narrower than the screen.
		horizontal = Screen.width/50;
		vertical = Screen.height/50;
		
		currentState = menuState.Main;
		currentStoreState = storeState.Front;
	}

	void OnGUI () {
		
		// The background is drawn first on every OnGUI call, so everything drawn after it in the
		// switch appears on top.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), MainScreen);
		
		switch(currentState) { //Check what menu state we are currently in
			
		case menuState.Main: //If we're in the main state draw the buttons for main menu
			
			if(GUI.Button(new Rect(horizontal * 25, vertical * 10, horizontal * 10, vertical * 6), "Play")) { //Play Button
				currentState = menuState.Campaign;
			}
			
			// The texture is drawn after the button, over the same rectangle, so it covers the
			// button's own look and "Play" text while the click still registers through it.
			GUI.DrawTexture(new Rect(horizontal * 25, vertical * 10, horizontal * 10, vertical * 6), playButton);
			
			if(GUI.Button(new Rect(horizontal * 25, vertical * 18, horizontal * 10, vertical * 6), "Unlock Items!")) { //Store (lets you unlock new items with in game gold)
				currentState = menuState.Store;
			}
			
			GUI.DrawTexture(new Rect(horizontal * 25, vertical * 18, horizontal * 10, vertical * 6), playButton);
			
			if(GUI.Button(new Rect(horizontal * 25, vertical * 25, horizontal * 10, vertical * 6), "Equip Items!")) { //Inventory Button (Lets you use new items you unlocked
				
				currentState = menuState.Inventory;
				
			}
			
			GUI.DrawTexture(new Rect(horizontal * 25, vertical * 25, horizontal * 10, vertical * 6), playButton);
			
			// The Quit button is the only main menu button with no texture drawn over it.
			if(GUI.Button(new Rect(horizontal * 25, vertical * 40, horizontal * 10, vertical * 6), "Quit")) { //Quit Button
				
				currentState = menuState.ConfirmQuit;
				
			}
			
			break;
			
		case menuState.Store:
			
			if(GUI.Button(new Rect(horizontal * 25, vertical * 10, horizontal * 10, vertical * 6), "Unlock Cannon Skins")) { //Button to get to the in game cannon skin store
				
				currentState = menuState.BuyCannonSkins;
				
			}
			
			GUI.DrawTexture(new Rect(horizontal * 25, vertical * 10, horizontal * 10, vertical * 6), playButton);
			
			if(GUI.Button(new Rect(horizontal * 25, vertical * 18, horizontal * 10, vertical * 6), "Unlock Parrot Skins!")) { //Button to get to the in game parrot skin store
				
				currentState = menuState.BuyParrotSkins;
				
			}
			
			GUI.DrawTexture(new Rect(horizontal * 25, vertical * 18, horizontal * 10, vertical * 6), playButton);
			
			if(GUI.Button(new Rect(horizontal * 42, vertical * 2, horizontal * 8, vertical * 8), "Back To Main Menu")) { //Back to main menu
					
				currentState = menuState.Main;
				
			}
			
			break;
		
		case menuState.BuyCannonSkins:
			
			if(GUI.Button(new Rect(horizontal * 42, vertical * 2, horizontal * 8, vertical * 8), "Back")) {
				
				currentState = menuState.Store;
				
			}
			
			break;
		
		case menuState.BuyParrotSkins:
			
			if(GUI.Button(new Rect(horizontal * 42, vertical * 2, horizontal * 8, vertical * 8), "Back")) {
				
				currentState = menuState.Store;
				
			}
			
			break;
		
		case menuState.Inventory:
			
			if(GUI.Button(new Rect(horizontal * 25, vertical * 10, horizontal * 10, vertical * 6), "Equip Cannon Skins")) {
				
				currentState = menuState.InventoryCannon;
				
			}
			
			GUI.DrawTexture(new Rect(horizontal * 25, vertical * 10, horizontal * 10, vertical * 6), playButton);
			
			if(GUI.Button(new Rect(horizontal * 25, vertical * 18, horizontal * 10, vertical * 6), "Equip Parrot Skins!")) {
				
				currentState = menuState.InventoryParrot;
				
			}
			
			GUI.DrawTexture(new Rect(horizontal * 25, vertical * 18, horizontal * 10, vertical * 6), playButton);
			
			if(GUI.Button(new Rect(horizontal * 42, vertical * 2, horizontal * 8, vertical * 8), "Back To Main Menu")) {
				
				currentState = menuState.Main;
				
			}
			
			break;
		
		case menuState.InventoryCannon:
			
			if(GUI.Button(new Rect(horizontal * 42, vertical * 2, horizontal * 8, vertical * 8), "Back")) {
				
				currentState = menuState.Inventory;
				
			}
			
			break;
			
		case menuState.InventoryParrot:
			
			if(GUI.Button(new Rect(horizontal * 42, vertical * 2, horizontal * 8, vertical * 8), "Back")) {
				
				currentState = menuState.Inventory;
				
			}
			
			break;
			
		case menuState.ConfirmQuit: //Checks if we want to confirm our quit
			
			GUI.Box(new Rect (horizontal * 15, vertical * 15, horizontal * 20,vertical * 20), "Are you Sure you want to Quit?");
			
			// Application.Quit has no effect in the editor or on some platforms, so the menu stays
			// on this screen when it does not quit.
			if(GUI.Button(new Rect(horizontal * 15, vertical * 20, horizontal * 10, vertical * 10), "Yes")) {
				
				Application.Quit();
				
			}
			
			if(GUI.Button(new Rect(horizontal * 25, vertical * 20, horizontal * 10, vertical * 10), "No")) {
				
				currentState = menuState.Main;
				
			}
			
			break;
			
		case menuState.Campaign: //Campaign menu state
			
			if(GUI.Button(new Rect(horizontal * 15, vertical * 20, horizontal * 20, vertical * 10), "Load Arcade Mode")) { //Load the arcade level
				
				// LoadLevel takes effect at the end of the frame, so the Destroy that follows
				// still runs before the new scene replaces this one.
				Application.LoadLevel("Arcade");
				
				// With the object destroyed, this menu stops drawing over the level that is about
				// to load.
				Destroy(gameObject);
				
			}
			
			if(GUI.Button(new Rect(horizontal * 15, vertical * 40, horizontal * 20, vertical * 10), "Back To Main Menu")) {
				
				currentState = menuState.Main;
				
			}
			
			break;
		}

	}
}
