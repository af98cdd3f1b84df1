/*
 * Drives the main-menu scene with Unity's immediate-mode GUI. Each OnGUI pass draws the buttons
 * for the current menuState and, inside the store and inventory screens, for the current
 * storeState; a click changes those fields, so the next pass draws a different screen. Profile
 * data lives in PlayerPrefs: gold under "ProfileGold", one int per skin id where non-zero means
 * owned, and the equipped skins under "SelCannonSkin" and "SelParrotSkin". Start builds lookup
 * tables keyed by skin id plus "Cost" or "Texture", then sorts each id into a locked or unlocked
 * list, and the grids draw from those lists. Buying moves an id between lists, deducts gold and
 * saves the flag; equipping saves only the selection string.
 */
using UnityEngine;

// using the 'List' class - a C# resizable type of array
using System.Collections.Generic;


public class MenuAndProfile : MonoBehaviour
{
	//UI textures - drawn over the various UI components we use throughout the program.	
	public Texture MainScreen;

	public Texture playButton;
	public Texture backButton;
	public Texture EquipButton;
	public Texture EquipCannonButton;
	public Texture EquipParrotButton;
	public Texture UnlockButton;
	public Texture StartArcadebutton;
	public Texture UnlockCannonButton;
	public Texture UnlockParrotButton;
	public Texture QuitButton;
	public Texture TotalGold;
	public Texture ConfirmSelection;
	public Texture ConfirmButton;
	public Texture CancelButton;
	public Texture HowToPlayButton;
	public Texture HowToPlayGraphic;
	public Texture ReturnToStore;

// data loaded by player references
	public Texture2D[] priceSprites;
	/// <summary>
	/// Scratch array holding the characters of the price being drawn. It is refilled for every
	/// digit of every store button, so after a pass it holds the last price drawn.
	/// </summary>
	public char[] priceDigits;
	/// <summary>
	/// Filled by Update from Gold each frame and read by OnGUI to draw the gold counter one sprite
	/// per character.
	/// </summary>
	public char[] goldDigits;
	/// <summary>
	/// Keyed by skin id plus "Cost", for example "cRedCost", so OnGUI can build the key from a list
	/// entry. Every id that can appear in a locked list needs an entry, or the indexer throws
	/// KeyNotFoundException while the grid is being drawn.
	/// </summary>
	private Dictionary<string, float> purchaseCost = new Dictionary<string, float>();
	/// <summary>
	/// Keyed by skin id plus "Texture". Unlike purchaseCost it also holds the two default skins,
	/// because the inventory grids draw unlocked ids and those always include cNorm and pNorm.
	/// </summary>
	private Dictionary<string, Texture2D> buttonImage = new Dictionary<string, Texture2D>();
	/// <summary>
	/// Overwritten for each store button as its price is drawn, so it only ever holds the last
	/// price shown, not the one the player picked.
	/// </summary>
	public float displayPrice;
	/// <summary>
	/// Captured when a cannon skin button is clicked and deducted when the purchase is confirmed in
	/// a later pass.
	/// </summary>
	public float selectedCannonSkinPrice;
	public float selectedParrotSkinPrice;
	public string displayPriceString;
	public string selCannonSkinPriceString;
	public string selParrotSkinPriceString;
	public string totalGold;
	/// <summary>
	/// Inspector prices. Start copies these float values into purchaseCost once, so changing a
	/// field after Start does not change the price used by the store.
	/// </summary>
	public float cRedCost;
	public float cBlueCost;
	public float cGreenCost;
	public float cSilverCost;
	public float cGoldCost;
	public float cTigerStripedCost;
	public float cZebraCost;
	public float cBudgieCost;
	public float cParrotCost;
	public float cWifiCost;

	public float pBlueCost;
	public float pGreenCost;

	public Texture2D cNormTexture;
	public Texture2D cRedTexture;
	public Texture2D cBlueTexture;
	public Texture2D cGreenTexture;
	public Texture2D cSilverTexture;
	public Texture2D cGoldTexture;
	public Texture2D cTigerStripedTexture;
	public Texture2D cZebraTexture;
	public Texture2D cBudgieTexture;
	public Texture2D cParrotTexture;
	public Texture2D cWifiTexture;

	public Texture2D pNormTexture;
	public Texture2D pBlueTexture;
	public Texture2D pGreenTexture;

	/// <summary>
	/// Drawn over each store skin button after the button itself, so the button image sits
	/// underneath and the price digits are drawn on top of it.
	/// </summary>
	public Texture2D sButtonOverlay;



	public Camera cam;

	public GameObject GameController;

	// resolution referencing
	public float horizontal;
	public float vertical;

	void Start()
	{



	
		//detect resolution
		horizontal = Screen.width/50;
		// Screen.width and Screen.height are ints, so the division truncates before the result is
		// stored as a float. For example, 1366/50 gives 27, not 27.32. Every rect in OnGUI is
		// measured in these 1/50-of-screen units, so horizontal*25 is about the middle of the
		// screen.
		vertical = Screen.height/50;
		
		// set our starting state to the Mainmenu state
		currentState = menuState.Main;
		// The store state stays Inactive until a button that enters the store or the inventory
		// sets it to Front. The inner switches in OnGUI only draw something for Front, Confirm or
		// CannotAfford.
		currentStoreState = storeState.Inactive;

		//check for a string overwriting fault in skins. 
		if(PlayerPrefs.GetString("SelCannonSkin") == null || PlayerPrefs.GetString("SelCannonSkin") == "cNorm")
		{
			// Only a saved value of "cNorm", or a null string, takes this branch. Any other saved
			// id leaves SelectedCannonSkin at its existing value, because this method never maps
			// other ids to the enum.
			SelectedCannonSkin = CannonSkin.Normal;
			PlayerPrefs.SetString("SelCannonSkin", "cNorm");
		}

		if(PlayerPrefs.GetString("SelParrotSkin") == null || PlayerPrefs.GetString("SelParrotSkin") == "pNorm")
		{
			SelectedParrotSkin = ParrotSkin.Normal;
			PlayerPrefs.SetString("SelParrotSkin", "pNorm");
		}

		// Create profile data. 
		Gold = PlayerPrefs.GetFloat("ProfileGold", 0);
	
		
		// Add our normal cannons into the unlocked skin list at game start because every player will have access to those. 
		CannonSkinsUnlocked.Add("cNorm");
		// The default skins are added before LoadSkinUnlocks runs, so they come ahead of every
		// skin it adds and appear first in the equip grids. LoadSkinUnlocks never checks cNorm or
		// pNorm.
		ParrotSkinsUnlocked.Add("pNorm");

		// Dictionary.Add throws ArgumentException on a duplicate key, so this setup must run only
		// once per instance. No cost is stored for cNorm or pNorm; those ids are never in a locked
		// list, so no price is looked up for them.
		purchaseCost.Add("cRedCost",cRedCost);
		purchaseCost.Add("cBlueCost",cBlueCost);
		purchaseCost.Add("cGreenCost",cGreenCost);
		purchaseCost.Add("cSilverCost",cSilverCost);
		purchaseCost.Add("cGoldCost",cGoldCost);
		purchaseCost.Add("cTigerStripedCost",cTigerStripedCost);
		purchaseCost.Add("cZebraCost",cZebraCost);
		purchaseCost.Add("cBudgieCost",cBudgieCost);
		purchaseCost.Add("cParrotCost",cParrotCost);
		purchaseCost.Add("cWifiCost",cWifiCost);

		purchaseCost.Add("pBlueCost",pBlueCost);
		purchaseCost.Add("pGreenCost",pGreenCost);

		// The key names must match the skin ids in the lists with "Texture" appended. A mismatch
		// only shows up when OnGUI looks up that button.
		buttonImage.Add("cNormTexture",cNormTexture);
		buttonImage.Add("cRedTexture",cRedTexture);
		buttonImage.Add("cBlueTexture",cBlueTexture);
		buttonImage.Add("cGreenTexture",cGreenTexture);
		buttonImage.Add("cSilverTexture",cSilverTexture);
		buttonImage.Add("cGoldTexture",cGoldTexture);
		buttonImage.Add("cTigerStripedTexture",cTigerStripedTexture);
		buttonImage.Add("cZebraTexture",cZebraTexture);
		buttonImage.Add("cBudgieTexture",cBudgieTexture);
		buttonImage.Add("cParrotTexture",cParrotTexture);
		buttonImage.Add("cWifiTexture",cWifiTexture);

		buttonImage.Add("pNormTexture",pNormTexture);
		buttonImage.Add("pBlueTexture",pBlueTexture);
		buttonImage.Add("pGreenTexture",pGreenTexture);



		// Runs last in Start. It fills the locked and unlocked lists that the store and inventory
		// grids iterate over from the next GUI pass onward.
		LoadSkinUnlocks();
	}


	void Update()
	{
		// Gold is a float, so its text is built fresh each frame. For example, 250 gives "250",
		// which becomes the digits '2', '5', '0' for OnGUI.
		totalGold = Gold.ToString();
		goldDigits = totalGold.ToCharArray();
	}


	// this function is called in the update loop to draw GUI widgets to the game screen.
	void OnGUI()
	{

		// A full-screen group, so the gold counter's rects are measured from the screen's top-left
		// corner.
		GUI.BeginGroup(new Rect(0,0,Screen.width,Screen.height));
		//Display gold value in our menu scene. 
		GUI.DrawTexture(new Rect((horizontal*3),(vertical*1.5f), horizontal*10, vertical*8),TotalGold);
		if(goldDigits.Length > 0)
		{
			
			for(int i = 0; i < goldDigits.Length; i++)
			{
				
				char digit = goldDigits[i];
				// Each digit sprite is 2 units wide, and the digits are placed 2 units apart
				// starting at 4 units. For "250", the '5' lands at horizontal*6.
				// char.GetNumericValue turns '5' into 5.0, which is used as an index into
				// priceSprites, so priceSprites must hold the sprite for digit d at index d for d
				// from 0 to 9.
				GUI.DrawTexture(new Rect((horizontal *(2*i)) + horizontal*4f,(vertical*5),horizontal*2,vertical*2),priceSprites[(int)char.GetNumericValue(digit)]);
			}
		
		}

		GUI.EndGroup();


		// GUI.Button returns true in the pass where the click happens. The rest of the current
		// case still finishes drawing, and the new state is drawn from the next OnGUI pass.
		switch (currentState)
		{
			
			// Main Menu
			case menuState.Main:
				// if we push the "Play" button then we change the state to Campaign, ready for the next group of buttons that
				// block of code will draw
				if(GUI.Button (new Rect(horizontal*25,vertical*10,horizontal*10,vertical*6),"Play"))
				{
					// Campaign is the screen with the arcade launcher and the tutorial button.
					currentState = menuState.Campaign;
				}

				// The texture is drawn after the button at the same rect. It covers the default
				// button look, while the button underneath still takes the clicks.
				GUI.DrawTexture(new Rect((horizontal*25),(vertical*10),horizontal*10,vertical*6),playButton);

				if (GUI.Button (new Rect(horizontal*25,vertical*18,horizontal*10,vertical*6),"Unlock Items!"))
				{
					
					currentState = menuState.Store;
					// Front is set here so the buy screens open on their grid. The parrot buy
					// screen does not set it itself and relies on this value.
					currentStoreState = storeState.Front;
					
				}
				GUI.DrawTexture(new Rect((horizontal*25),(vertical*18),horizontal*10,vertical*6),UnlockButton);



				if (GUI.Button (new Rect(horizontal*25,vertical*25,horizontal*10,vertical*6),"Equip Items!"))
				{
					
					currentState = menuState.Inventory;
					// InventoryCannon and InventoryParrot do not set the store state when entered,
					// so they start on the grid because of this Front.
					currentStoreState = storeState.Front;
					
				}
				GUI.DrawTexture(new Rect((horizontal*25),(vertical*25),horizontal*10,vertical*6),EquipButton);


			
				// another button. This time we actually Quit the application.
				if (GUI.Button (new Rect(horizontal*25,vertical*33,horizontal*10,vertical*6), "Quit"))
				{
					
					Application.Quit();
					currentState = menuState.ConfirmQuit;
					
				}
				GUI.DrawTexture(new Rect((horizontal*25),(vertical*33),horizontal*10,vertical*6),QuitButton);
				
			break;
			
			case menuState.Store:
			if (GUI.Button (new Rect(horizontal*25,vertical*10,horizontal*10,vertical*6),"Unlock Cannon Skins"))
				{
						
					currentState = menuState.BuyCannonSkins;
					currentStoreState = storeState.Front;
				
				}
			GUI.DrawTexture(new Rect((horizontal*25),(vertical*10),horizontal*10,vertical*6),UnlockCannonButton);

			if (GUI.Button (new Rect(horizontal*25,vertical*18,horizontal*10,vertical*6),"Unlock Parrot Skins!"))
				{
						
					// currentStoreState is left as it is here, so this screen shows whatever store
					// state was last set. That is normally Front from entering the store or from a
					// buy screen's back button.
					currentState = menuState.BuyParrotSkins;
				
				}
			GUI.DrawTexture(new Rect((horizontal*25),(vertical*18),horizontal*10,vertical*6), UnlockParrotButton);
			
			
				// Leaving to the main menu resets the store state to Inactive. Every path back
				// into the store or inventory sets it to Front again.
				if (GUI.Button (new Rect(horizontal*42,vertical*2,horizontal*8,vertical*8),"Back To Main Menu"))
				{
					
					currentState = menuState.Main;
					currentStoreState = storeState.Inactive;
					
				}

			GUI.DrawTexture(new Rect((horizontal*42),(vertical*2),horizontal*8,vertical*8),backButton);
				break;
				
			
			
			// Buy Cannon Skins - The cannon Cost variant
			case menuState.BuyCannonSkins:
			// This overload takes a Texture, so the back image is drawn as the button content, and
			// then the same texture is drawn over it at the same rect.
			if (GUI.Button (new Rect(horizontal*42,vertical*2,horizontal*8,vertical*8),backButton))
				{
					
					currentState = menuState.Store;
					currentStoreState = storeState.Front;
					
				}
			GUI.DrawTexture(new Rect((horizontal*42),(vertical*2),horizontal*8,vertical*8), backButton);

			
				// The inner state picks which part of the cannon store is shown: Front is the
				// grid, Confirm asks about the highlighted skin, and CannotAfford offers a way
				// back.
				switch(currentStoreState)
				{
					
					//First state - see what we have and what we can buy. 
					case storeState.Front:

					//draw our buttons from the cannon skin dictionary in a grid up to and including 15 possible buttons
						// The skins are drawn in rows of five. Indices 0 to 4 go at vertical*20, 5
						// to 9 at vertical*30 and 10 or more at vertical*40. The x position is
						// horizontal*(8*column + 5), so i = 7 is column 2 at 21 units.
						for(int i = 0; i < CannonSkinsLocked.Count; i++)
						{
							if(i <= 4)
							{
								// The texture key is the id with "Texture" appended, so "cRed"
								// becomes "cRedTexture". A missing key throws here and stops the
								// rest of this GUI pass.
								string textureName = CannonSkinsLocked[i] + "Texture";
								Texture2D skinSelectButtonTexture = buttonImage[textureName];
								if(GUI.Button(new Rect(horizontal*(8*i) + horizontal*5,vertical*20,horizontal*5,vertical*8), skinSelectButtonTexture))
								{
									
									string selectedCostKey = CannonSkinsLocked[i] + "Cost";
									// The price is saved at click time in a field, because the
									// Confirm screen is drawn in later passes and needs the same
									// number to deduct.
									selectedCannonSkinPrice = purchaseCost[selectedCostKey];
									
									highlightedCannonSkin = CannonSkinsLocked[i];

									// Equal gold counts as affordable. For example, 100 gold buys
									// a skin that costs 100 and leaves 0.
									if(Gold >= selectedCannonSkinPrice)
									{
										currentStoreState = storeState.Confirm;
									}
									else
									{
										currentStoreState = storeState.CannotAfford;
									}
			
								}
								GUI.DrawTexture(new Rect((horizontal*(8*i)) + horizontal*5,vertical*20,horizontal*5,vertical*8), sButtonOverlay);
								// The displayed price is looked up again, separately from the
								// click path, so every button shows its own price in every pass.
								string displayCostKey = CannonSkinsLocked[i] + "Cost";
								displayPrice = purchaseCost[displayCostKey];
								string priceText = displayPrice.ToString();
								// One sprite is drawn per character of the price, each 0.8 units
								// right of the previous one and starting 7 units right of the
								// column. For i = 1 and a price of "150", the '5' is at 8 + 7 +
								// 0.8 = 15.8 units.
								for(int j = 0; j < priceText.Length; j++)
								{
									// The string is rebuilt from the same displayPrice on every
									// iteration, so priceDigits[j] always matches priceText[j] and
									// j stays in range.
									displayPriceString = displayPrice.ToString();
									priceDigits = displayPriceString.ToCharArray();
									char digit = priceDigits[j];
									GUI.DrawTexture(new Rect((horizontal*(8*i)) + (((horizontal*7) + ((horizontal*j)*.8f))),vertical*20.4f,horizontal*1,vertical*1),priceSprites[(int)char.GetNumericValue(digit)]);
								}
							}

							// This row uses column i-5 at vertical*30. The price digits step 7.9
							// units per column instead of 8, so for i = 7 the first digit is at
							// 7.9*2 + 7 = 22.8 units.
							if(i >= 5 && i <= 9)
							{
								string textureName = CannonSkinsLocked[i] + "Texture";
								Texture2D skinSelectButtonTexture = buttonImage[textureName];
								if(GUI.Button(new Rect(horizontal*(8*(i-5)) + horizontal*5,vertical*30,horizontal*5,vertical*8), skinSelectButtonTexture))
								{
									
									highlightedCannonSkin = CannonSkinsLocked[i];
									string selectedCostKey = CannonSkinsLocked[i] + "Cost";
									selectedCannonSkinPrice = purchaseCost[selectedCostKey];
									if(Gold >= selectedCannonSkinPrice)
									{
										currentStoreState = storeState.Confirm;
									}
									else
									{
										currentStoreState = storeState.CannotAfford;
									}
			
								}
								GUI.DrawTexture(new Rect((horizontal*(8*(i-5))) + horizontal*5,vertical*30,horizontal*5,vertical*8), sButtonOverlay);
								string displayCostKey = CannonSkinsLocked[i] + "Cost";
								displayPrice = purchaseCost[displayCostKey];
								string priceText = displayPrice.ToString();
								for(int j = 0; j < priceText.Length; j++)
								{
									displayPriceString = displayPrice.ToString();
									priceDigits = displayPriceString.ToCharArray();
									char digit = priceDigits[j];
									GUI.DrawTexture(new Rect
									                (
									 				(horizontal*(7.9f*(i-5))) + (((horizontal*7) + ((horizontal*j)*.8f))),
									 				vertical*30.4f,horizontal*1,vertical*1.2f),
									                priceSprites[(int)char.GetNumericValue(digit)]
									                );
								}
							}
							// This row has no upper bound on i, so entries past index 14 keep
							// moving right. For example, i = 15 gives column 5, with the button at
							// 8*5 + 5 = 45 units.
							if(i >= 10)
							{
								string textureName = CannonSkinsLocked[i] + "Texture";
								Texture2D skinSelectButtonTexture = buttonImage[textureName];
								if(GUI.Button(new Rect(horizontal*(8*(i-10)) + horizontal*5,vertical*40,horizontal*5,vertical*8), skinSelectButtonTexture))
								{
									Debug.Log(CannonSkinsLocked[i]);
									highlightedCannonSkin = CannonSkinsLocked[i];
									string selectedCostKey = CannonSkinsLocked[i] + "Cost";
									selectedCannonSkinPrice = purchaseCost[selectedCostKey];
									if(Gold >= selectedCannonSkinPrice)
									{
										currentStoreState = storeState.Confirm;
									}
									else
									{
										currentStoreState = storeState.CannotAfford;
									}
								}
								GUI.DrawTexture(new Rect((horizontal*(8*(i-10))) + horizontal*5,vertical*40,horizontal*5,vertical*8), sButtonOverlay);
								string displayCostKey = CannonSkinsLocked[i] + "Cost";
								displayPrice = purchaseCost[displayCostKey];
								string priceText = displayPrice.ToString();
								for(int j = 0; j < priceText.Length; j++)
								{
									displayPriceString = displayPrice.ToString();
									priceDigits = displayPriceString.ToCharArray();
									char digit = priceDigits[j];
									GUI.DrawTexture(new Rect(
									                		(horizontal*(7.9f*(i-10))) + (((horizontal*7) + ((horizontal*j)*.8f))),
									                		vertical*40.4f,
									                		horizontal*.8f,
									                		vertical*1.2f
									                	),
									                		priceSprites[(int)char.GetNumericValue(digit)]
									                	);
								}

							}
						}
					break;
					
					// confirm selection - if we can afford the skin, bring us to this confirmation. 
					case storeState.Confirm:
					// Reached only after a click found Gold at least equal to
					// selectedCannonSkinPrice. Gold is not checked again here.
					GUI.DrawTexture(new Rect((horizontal*20),(vertical*16),(horizontal*15),(vertical*13)), ConfirmSelection);
					if(GUI.Button(new Rect(horizontal*15,vertical*30,horizontal*10,vertical*8), "Yup"))
					{	
							// The order is: add to the unlocked list, deduct the gold, remove from
							// the locked list, then save the flag. The grid reads the lists in the
							// next pass, so the bought skin moves from the store grid to the equip
							// grid.
							CannonSkinsUnlocked.Add(highlightedCannonSkin);
							Debug.Log("Selected Skin Cost" + selectedCannonSkinPrice);
							UpdateAccountGoldCount(selectedCannonSkinPrice);
							// List.Remove drops only the first matching entry, and it does nothing
							// if the id is not in the list.
							CannonSkinsLocked.Remove(highlightedCannonSkin);
							Debug.Log(Gold);
							// Writes 1 under the skin id. LoadSkinUnlocks reads this back as
							// unlocked on the next Start.
							SaveUnlock(highlightedCannonSkin);
							// Going back to Front redraws the grid without the bought skin, and
							// the gold counter reflects the deduction from the next Update.
							currentStoreState = storeState.Front;
					}
					
					GUI.DrawTexture(new Rect((horizontal*15),vertical*30,horizontal*10,vertical*8), ConfirmButton);

					// Cancelling changes neither the lists nor the gold. highlightedCannonSkin and
					// the saved price keep their values until the next click overwrites them.
					if(GUI.Button(new Rect(horizontal*30,vertical*30,horizontal*10,vertical*8), "Nope"))
					{	
						currentStoreState = storeState.Front;
					}
					GUI.DrawTexture(new Rect(horizontal*30,vertical*30,horizontal*10,vertical*8), CancelButton);
					break;
					
					case storeState.CannotAfford:
					// Shown when a clicked skin cost more than Gold. The only way out is back to
					// the grid.
					if(GUI.Button(new Rect(horizontal*15,vertical*15,horizontal*20,vertical*15), "Return"))
					{	
						
						currentStoreState = storeState.Front;
					}
					GUI.DrawTexture(new Rect(horizontal*15,vertical*15,horizontal*20,vertical*15),ReturnToStore );
					break;
					
				}
			break;
			
			
			// Buy Parrot Skins - The parrot cost variant
			case menuState.BuyParrotSkins:
			// This back button mirrors the cannon store's one: it returns to the store menu and
			// resets the store state to Front.
			if (GUI.Button (new Rect(horizontal*42,vertical*2,horizontal*8,vertical*8),backButton))
			{
					
				currentState = menuState.Store;
				currentStoreState = storeState.Front;
					
			}
		    GUI.DrawTexture(new Rect((horizontal*42),(vertical*2),horizontal*8,vertical*8), backButton);
		
				
				switch(currentStoreState)
				{
					
					//First state - see what we have and what we can buy. 
					case storeState.Front:

					//draw our buttons from the parrot skin dictionary up to and including 15 possible buttons
						for(int i = 0; i < ParrotSkinsLocked.Count; i++)
						{
							// The parrot store's first row matches the cannon grid, but its price
							// digits start 6.5 units into the column instead of 7.
							if(i <= 4)
							{
								string textureName = ParrotSkinsLocked[i] + "Texture";
								Texture2D skinSelectButtonTexture = buttonImage[textureName];
								if(GUI.Button(new Rect(horizontal*(8*i) + horizontal*5,vertical*20,horizontal*5,vertical*8), skinSelectButtonTexture))
								{
									Debug.Log(ParrotSkinsLocked[i]);
									
									string selectedCostKey = ParrotSkinsLocked[i] + "Cost";
									selectedParrotSkinPrice = purchaseCost[selectedCostKey];
									highlightedParrotSkin = ParrotSkinsLocked[i];
									
									
									if(Gold >= selectedParrotSkinPrice)
									{
										currentStoreState = storeState.Confirm;
									}
									else
									{
										currentStoreState = storeState.CannotAfford;
									}
			
								}
								GUI.DrawTexture(new Rect((horizontal*(8*i)) + horizontal*5,vertical*20,horizontal*5,vertical*8), sButtonOverlay);
								string displayCostKey = ParrotSkinsLocked[i] + "Cost";
								displayPrice = purchaseCost[displayCostKey];
								string priceText = displayPrice.ToString();
								for(int j = 0; j < priceText.Length; j++)
								{
									displayPriceString = displayPrice.ToString();
									priceDigits = displayPriceString.ToCharArray();
									char digit = priceDigits[j];
									// For i = 0 and a price of "50", the '5' is at 6.5 units and
									// the '0' at 6.5 + 0.8 = 7.3 units.
									GUI.DrawTexture(new Rect((horizontal*(8*i)) + (((horizontal*6.5f) + ((horizontal*j)*.8f))),vertical*20.4f,horizontal*1,vertical*1.2f),priceSprites[(int)char.GetNumericValue(digit)]);
								}
							}
							if(i >= 5 && i <= 9)
							{
								string textureName = ParrotSkinsLocked[i] + "Texture";
								Texture2D skinSelectButtonTexture = buttonImage[textureName];
								if(GUI.Button(new Rect(horizontal*(8*(i-5)) + horizontal*5,vertical*20,horizontal*5,vertical*8), skinSelectButtonTexture))
								{
									Debug.Log(ParrotSkinsLocked[i]);
									
									string selectedCostKey = ParrotSkinsLocked[i] + "Cost";
									selectedParrotSkinPrice = purchaseCost[selectedCostKey];
									highlightedParrotSkin = ParrotSkinsLocked[i];
									
									
									if(Gold >= selectedParrotSkinPrice)
									{
										currentStoreState = storeState.Confirm;
									}
									else
									{
										currentStoreState = storeState.CannotAfford;
									}
			
								}
								GUI.DrawTexture(new Rect((horizontal*(8*(i-5))) + horizontal*5,vertical*20,horizontal*5,vertical*8), sButtonOverlay);
								string displayCostKey = ParrotSkinsLocked[i] + "Cost";
								displayPrice = purchaseCost[displayCostKey];
								string priceText = displayPrice.ToString();
								for(int j = 0; j < priceText.Length; j++)
								{
									displayPriceString = displayPrice.ToString();
									priceDigits = displayPriceString.ToCharArray();
									char digit = priceDigits[j];
									GUI.DrawTexture(new Rect((horizontal*(8*(i-5))) + (((horizontal*7) + ((horizontal*j)*.8f))),vertical*20.4f,horizontal*1,vertical*1),priceSprites[(int)char.GetNumericValue(digit)]);
								}
							}
						}
					break;
					
					// confirm selection - if we can afford the skin, bring us to this confirmation. 
					case storeState.Confirm:
					GUI.DrawTexture(new Rect((horizontal*20),(vertical*16),(horizontal*15),(vertical*13)), ConfirmSelection);
					if(GUI.Button(new Rect(horizontal*15,vertical*30,horizontal*10,vertical*8), "Yup"))
					{	
							// The same purchase order as the cannon store: add to the unlocked
							// list, deduct the gold, remove from the locked list, then save the
							// unlock flag under the parrot id.
							ParrotSkinsUnlocked.Add(highlightedParrotSkin);
							UpdateAccountGoldCount(selectedParrotSkinPrice);
							ParrotSkinsLocked.Remove(highlightedParrotSkin);
							SaveUnlock(highlightedParrotSkin);
							currentStoreState = storeState.Front;
					}

					GUI.DrawTexture(new Rect((horizontal*15),vertical*30,horizontal*10,vertical*8), ConfirmButton);
					// Cancelling returns to the grid and leaves the gold and the lists unchanged.
					if(GUI.Button(new Rect(horizontal*30,vertical*30,horizontal*10,vertical*8), "Nope"))
					{	
						currentStoreState = storeState.Front;
					}
					GUI.DrawTexture(new Rect(horizontal*30,vertical*30,horizontal*10,vertical*8), CancelButton);
					break;
					
					case storeState.CannotAfford:
					if(GUI.Button(new Rect(horizontal*15,vertical*15,horizontal*20,vertical*15), "Return"))
					{	
						currentStoreState = storeState.Front;
					}
					GUI.DrawTexture(new Rect(horizontal*15,vertical*15,horizontal*20,vertical*15), ReturnToStore);
					break;
					
				}
			break;
			
			
			
			case menuState.Inventory:
				
				// This is a hub screen that only changes menuState. The store state stays at the
				// Front set when the inventory was entered.
				if (GUI.Button (new Rect(horizontal*25,vertical*10,horizontal*10,vertical*6),"Equip Cannon Skins"))
				{	
					currentState = menuState.InventoryCannon;
				}
				GUI.DrawTexture(new Rect((horizontal*25),(vertical*10),horizontal*10,vertical*6),EquipCannonButton);

				if (GUI.Button (new Rect(horizontal*25,vertical*18,horizontal*10,vertical*6),"Equip Parrot Skins!"))
				{
			
					currentState = menuState.InventoryParrot;
		
				}
				GUI.DrawTexture(new Rect((horizontal*25),(vertical*18),horizontal*10,vertical*6),EquipParrotButton);
				
				
				// Leaving the inventory sets the store state to Inactive, the same as leaving the
				// store.
				if (GUI.Button (new Rect(horizontal*42,vertical*2,horizontal*8,vertical*8),"Back To Main Menu"))
				{
					
					currentState = menuState.Main;
					currentStoreState = storeState.Inactive;
					
				}
				GUI.DrawTexture(new Rect((horizontal*42),(vertical*2),horizontal*8,vertical*8),backButton);
			break;
			
			
			// Equip Cannon Skins - choose from the unlocked cannon skins
			case menuState.InventoryCannon:
			
			// The back button sets Front so that the next equip screen opened from the inventory
			// starts on its grid.
			if (GUI.Button (new Rect(horizontal*42,vertical*2,horizontal*8,vertical*8),backButton))
				{
					
					currentState = menuState.Inventory;
					currentStoreState = storeState.Front;
				}

			GUI.DrawTexture(new Rect((horizontal*42),(vertical*2),horizontal*8,vertical*8),backButton);
			
				// The equip screens reuse storeState: Front is the grid of owned skins and Confirm
				// equips the chosen one. No CannotAfford case is handled here.
				switch(currentStoreState)
				{
					
					//First state - see what we have and what we can equip. 
					case storeState.Front:

					Debug.Log(CannonSkinsUnlocked.Count);
					//draw our buttons from the cannon skin list up to and including 15 possible buttons
						for(int i = 0; i < CannonSkinsUnlocked.Count; i++)
						{
							if(i <= 4)
							{
								string textureName = CannonSkinsUnlocked[i] + "Texture";
								Texture2D skinSelectButtonTexture = buttonImage[textureName];
								// Any owned skin goes to Confirm, including the one already
								// equipped. No gold is checked, because these ids come from the
								// unlocked list.
								if(GUI.Button(new Rect(horizontal*(8*i) + horizontal*5,vertical*20,horizontal*5,vertical*8), skinSelectButtonTexture))
								{
									chosenCannonSkin = CannonSkinsUnlocked[i];
									currentStoreState = storeState.Confirm;
								}
								// Here the skin texture itself is drawn over the button instead of
								// the store overlay, and no price is drawn.
								GUI.DrawTexture(new Rect((horizontal*(8*i)) + horizontal*5,vertical*20,horizontal*5,vertical*8), skinSelectButtonTexture);
							}
					if(i >= 5 && i <=9)
						{
							string textureName = CannonSkinsUnlocked[i] + "Texture";
							Texture2D skinSelectButtonTexture = buttonImage[textureName];
							if(GUI.Button(new Rect(horizontal*(8*(i-5)) + horizontal*5,vertical*30,horizontal*5,vertical*8), skinSelectButtonTexture))
							{
								chosenCannonSkin = CannonSkinsUnlocked[i];
								currentStoreState = storeState.Confirm;
							}
							GUI.DrawTexture(new Rect((horizontal*(8*(i-5))) + horizontal*5,vertical*30,horizontal*5,vertical*8), skinSelectButtonTexture);
						}
					if(i >= 10)
						{
							string textureName = CannonSkinsUnlocked[i] + "Texture";
							Debug.Log(textureName);
							Texture2D skinSelectButtonTexture = buttonImage[textureName];
							if(GUI.Button(new Rect(horizontal*(8*(i-10)) + horizontal*5,vertical*40,horizontal*5,vertical*8), skinSelectButtonTexture))
							{
								chosenCannonSkin = CannonSkinsUnlocked[i];
								currentStoreState = storeState.Confirm;
							}
							GUI.DrawTexture(new Rect((horizontal*(8*(i-10))) + horizontal*5,vertical*40,horizontal*5,vertical*8), skinSelectButtonTexture);
						}
						}
					break;
					
					// confirm selection - equip the chosen skin. 
					case storeState.Confirm:
					GUI.DrawTexture(new Rect((horizontal*20),(vertical*16),(horizontal*15),(vertical*13)), ConfirmSelection);
					if(GUI.Button(new Rect(horizontal*15,vertical*30,horizontal*10,vertical*8), "Yup"))
					{	
							// This writes only the saved selection string. The SelectedCannonSkin
							// field keeps the value it had.
							SaveCannonSelection(chosenCannonSkin);
							currentStoreState = storeState.Front;
					}
					GUI.DrawTexture(new Rect((horizontal*15),vertical*30,horizontal*10,vertical*8), ConfirmButton);
					if(GUI.Button(new Rect(horizontal*30,vertical*30,horizontal*10,vertical*8), "Nope"))
					{	
						currentStoreState = storeState.Front;
					}
					GUI.DrawTexture(new Rect(horizontal*30,vertical*30,horizontal*10,vertical*8), CancelButton);
					break;
					
				}
			break;
			
			
			case menuState.InventoryParrot:
			if (GUI.Button (new Rect(horizontal*42,vertical*2,horizontal*8,vertical*8),backButton))
			{
				currentState = menuState.Inventory;
				currentStoreState = storeState.Front;
					
			}
		    GUI.DrawTexture(new Rect((horizontal*42),(vertical*2),horizontal*8,vertical*8), backButton);
		
				
				switch(currentStoreState)
				{
					
					//First state - see what we have and what we can equip. 
					case storeState.Front:

					//draw our buttons from the parrot skin list up to and including 15 possible buttons

						for(int i = 0; i < ParrotSkinsUnlocked.Count; i++)
						{
							if(i <= 4)
							{
								// Unlocked parrot ids map to textures the same way, so "pNorm"
								// becomes "pNormTexture".
								string textureName = ParrotSkinsUnlocked[i] + "Texture";
								Debug.Log(textureName);
								Texture2D skinSelectButtonTexture = buttonImage[textureName];
								if(GUI.Button(new Rect(horizontal*(8*i) + horizontal*5,vertical*20,horizontal*5,vertical*8), skinSelectButtonTexture))
								{
									chosenParrotSkin = ParrotSkinsUnlocked[i];
									currentStoreState = storeState.Confirm;
								}
								GUI.DrawTexture(new Rect((horizontal*(8*i)) + horizontal*5,vertical*20,horizontal*5,vertical*8), skinSelectButtonTexture);
							}
							if(i >= 5 && i <= 9)
							{
								if(GUI.Button(new Rect(horizontal*(8*(i-5)) + horizontal*5,vertical*30,horizontal*5,vertical*8), "ParrotSkinIcons[i]"))
								{
									chosenParrotSkin = ParrotSkinsUnlocked[i];
									currentStoreState = storeState.Confirm;
								}
							}
							if(i >= 10)
							{
								if(GUI.Button(new Rect(horizontal*(8*(i-10)) + horizontal*5,vertical*40,horizontal*5,vertical*8), "ParrotSkinIcons[i]"))
								{
									chosenParrotSkin = ParrotSkinsUnlocked[i];
									currentStoreState = storeState.Confirm;
								}
							}
						}
					break;
					
					// confirm selection - equip the chosen skin. 
					case storeState.Confirm:
					GUI.DrawTexture(new Rect((horizontal*20),(vertical*16),(horizontal*15),(vertical*13)), ConfirmSelection);
					if(GUI.Button(new Rect(horizontal*15,vertical*30,horizontal*10,vertical*8), "Yup"))
					{	
							// The saved "SelParrotSkin" string is what Start reads back on the
							// next run. The chosenParrotSkin field itself is not saved.
							SaveParrotSelection(chosenParrotSkin);
							currentStoreState = storeState.Front;
					}
					GUI.DrawTexture(new Rect((horizontal*15),vertical*30,horizontal*10,vertical*8), ConfirmButton);
					if(GUI.Button(new Rect(horizontal*30,vertical*30,horizontal*10,vertical*8), "Nope"))
					{	
						currentStoreState = storeState.Front;
					}
					GUI.DrawTexture(new Rect(horizontal*30,vertical*30,horizontal*10,vertical*8), CancelButton);
					break;

					
				}
			break;
			
			
			// Quit confirmation
			case menuState.ConfirmQuit:
				
				// The question is drawn as a GUI.Box behind the two answer buttons, with no
				// texture drawn over it.
				GUI.Box(new Rect(horizontal*15,vertical*15,horizontal*20,vertical*20),"Are you Sure you want to Quit?");
				if(GUI.Button(new Rect(horizontal*15,vertical*20,horizontal*10,vertical*10), "Yes"))
				{	
					Application.Quit();
				}
				// Answering No returns to the main menu and leaves the store state unchanged.
				if(GUI.Button(new Rect(horizontal*25,vertical*20,horizontal*10,vertical*10), "No"))
				{	
					currentState = menuState.Main;
				}
				
			break;
			

			case menuState.ShowTutorial:
			// Draw our shiny new tutorial texture
			GUI.DrawTexture(new Rect((horizontal*2),(vertical*6),horizontal*40,vertical*40), HowToPlayGraphic);

			if (GUI.Button (new Rect(horizontal*42,vertical*2,horizontal*8,vertical*8),"Back To Main Menu"))
				{
					
					// The back button returns to the Campaign screen that opens the tutorial, and
					// it resets the store state to Inactive.
					currentState = menuState.Campaign;
					currentStoreState = storeState.Inactive;
					

				}
				GUI.DrawTexture(new Rect((horizontal*42),(vertical*2),horizontal*8,vertical*8),backButton);
			break;


			case menuState.Campaign:
				
				if(GUI.Button(new Rect(horizontal*20,vertical*16,horizontal * 20, vertical * 10), "Load Arcade Mode"))
				{
					// Application.LoadLevel loads the scene by the name "Arcade". Destroy then
					// removes this menu object at the end of the frame.
					Application.LoadLevel("Arcade");
					Destroy(this.gameObject);
				}
				
				GUI.DrawTexture(new Rect((horizontal*20),(vertical*16),horizontal*20,vertical*10),StartArcadebutton);
								
				// The tutorial is reached only from this screen, which is why its back button
				// returns here.
				if(GUI.Button (new Rect(horizontal*20,vertical*28,horizontal * 20, vertical * 10), "HowToPlay"))
				{
				
					currentState = menuState.ShowTutorial;
				}

				GUI.DrawTexture(new Rect((horizontal*20),(vertical*28),horizontal*20,vertical*10),HowToPlayButton);

				if (GUI.Button (new Rect(horizontal*42,vertical*2,horizontal*8,vertical*8),"Back To Main Menu"))
				{
					
					currentState = menuState.Main;
					currentStoreState = storeState.Inactive;

				}

				GUI.DrawTexture(new Rect((horizontal*42),(vertical*2),horizontal*8,vertical*8),backButton);
				break;
		}
	}

	void LoadSkinUnlocks()	//use this to set default state of all skin unlocks from player prefs
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a skin that was never bought counts
		// as locked, and writing 0 creates the key. Any non-zero value, such as the 1 that
		// SaveUnlock writes, unlocks the skin. The order of these checks sets the order of the
		// lists: if the lists start empty and nothing is owned, cBlue is at index 0 and cWifi at
		// index 9, the last slot of the second row.
		if(PlayerPrefs.GetInt("cBlue") == 0)
					{
						CannonSkinsLocked.Add("cBlue");
						PlayerPrefs.SetInt("cBlue", 0);
					}
					else
					{
						CannonSkinsUnlocked.Add("cBlue");
					}
		if(PlayerPrefs.GetInt("cRed") == 0)
		{
			CannonSkinsLocked.Add("cRed");
			PlayerPrefs.SetInt("cRed", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cRed");
		}
		
		if(PlayerPrefs.GetInt("cGreen") == 0)
		{
			CannonSkinsLocked.Add("cGreen");
			PlayerPrefs.SetInt("cGreen", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cGreen");
		}

		if(PlayerPrefs.GetInt("cSilver") == 0)
		{
			CannonSkinsLocked.Add("cSilver");
			PlayerPrefs.SetInt("cSilver", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cSilver");
		}

		if(PlayerPrefs.GetInt("cGold") == 0)
		{
			CannonSkinsLocked.Add("cGold");
			PlayerPrefs.SetInt("cGold", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cGold");
		}
		if(PlayerPrefs.GetInt("cTigerStriped") == 0)
		{
			CannonSkinsLocked.Add("cTigerStriped");
			PlayerPrefs.SetInt("cTigerStriped", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cTigerStriped");
		}
		if(PlayerPrefs.GetInt("cZebra") == 0)
		{
			CannonSkinsLocked.Add("cZebra");
			PlayerPrefs.SetInt("cZebra", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cZebra");
		}

		if(PlayerPrefs.GetInt("cBudgie") == 0)
		{
			CannonSkinsLocked.Add("cBudgie");
			PlayerPrefs.SetInt("cBudgie", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cBudgie");
		}
		if(PlayerPrefs.GetInt("cParrot") == 0)
		{
			CannonSkinsLocked.Add("cParrot");
			PlayerPrefs.SetInt("cParrot", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cParrot");
		}
		if(PlayerPrefs.GetInt("cWifi") == 0)
		{
			CannonSkinsLocked.Add("cWifi");
			PlayerPrefs.SetInt("cWifi", 0);
		}
		else
		{
			CannonSkinsUnlocked.Add("cWifi");
		}

		// The parrot ids use the same rule and must match the "pBlueCost"/"pBlueTexture" key stems
		// set up in Start.
		if(PlayerPrefs.GetInt("pBlue") == 0)
		{
			ParrotSkinsLocked.Add("pBlue");
			PlayerPrefs.SetInt("pBlue", 0);
		}
		else
		{
			ParrotSkinsUnlocked.Add("pBlue");
		}

		if(PlayerPrefs.GetInt("pGreen") == 0)
		{
			ParrotSkinsLocked.Add("pGreen");
			PlayerPrefs.SetInt("pGreen", 0);
		}
		else
		{
			ParrotSkinsUnlocked.Add("pGreen");
		}
	}

	void ResetProfile()
	{
		// Resets the equipped skins in both the fields and PlayerPrefs, then writes 0 under each
		// listed skin key so LoadSkinUnlocks treats them as locked on the next Start. It appends
		// to the locked lists without clearing them or the unlocked lists, and it leaves
		// ProfileGold as it is.
		chosenParrotSkin = "pNorm";
		chosenCannonSkin = "cNorm";
		PlayerPrefs.SetString("SelCannonSkin", "cNorm");
		PlayerPrefs.SetString("SelParrotSkin", "pNorm");

		CannonSkinsLocked.Add("cGold");
		PlayerPrefs.SetInt("cGold", 0);

		CannonSkinsLocked.Add("cRed");
		PlayerPrefs.SetInt("cRed", 0);

		CannonSkinsLocked.Add("Blue");
		PlayerPrefs.SetInt("cBlue", 0);

		CannonSkinsLocked.Add("cGreen");
		PlayerPrefs.SetInt("cGreen", 0);

		CannonSkinsLocked.Add("cSilver");
		PlayerPrefs.SetInt("cSilver", 0);

		CannonSkinsLocked.Add("cTigerStriped");
		PlayerPrefs.SetInt("cTigerStriped", 0);

		CannonSkinsLocked.Add("cZebra");
		PlayerPrefs.SetInt("cZebra", 0);

		CannonSkinsLocked.Add("cBudgie");
		PlayerPrefs.SetInt("cBudgie", 0);

		CannonSkinsLocked.Add("cParrot");
		PlayerPrefs.SetInt("cParrot", 0);

		CannonSkinsLocked.Add("cPirateHat");
		PlayerPrefs.SetInt("cPirateHat", 0);

		CannonSkinsLocked.Add("cBlueBell");
		PlayerPrefs.SetInt("cBlueBell", 0);

		CannonSkinsLocked.Add("cGoldCoin");
		PlayerPrefs.SetInt("cGoldCoin", 0);

		CannonSkinsLocked.Add("cWifi");
		PlayerPrefs.SetInt("cWifi", 0);

		

		ParrotSkinsLocked.Add("pBlue");
		PlayerPrefs.SetInt("pBlue", 0);

		ParrotSkinsLocked.Add("pGreen");
		PlayerPrefs.SetInt("pGreen", 0);

	}

	/// <summary>
	/// The value 1 marks the skin as owned. LoadSkinUnlocks treats any non-zero value as unlocked.
	/// </summary>
	void SaveUnlock(string skin)
	{
		PlayerPrefs.SetInt(skin, 1);
	}

	void SaveCannonSelection(string skin)
	{
		// Start reads this key back, and if the value is "cNorm" it also sets SelectedCannonSkin
		// to Normal.
		PlayerPrefs.SetString("SelCannonSkin", skin);
	}

	void SaveParrotSelection(string skin)
	{
		PlayerPrefs.SetString("SelParrotSkin", skin);
	}

	void UpdateAccountGoldCount(float subtraction)
	{
		// No lower bound is applied here, so the callers check Gold >= price before they reach
		// Confirm. For example, 300 gold minus a 120 price saves 180.
		float newGoldAmount = Gold - subtraction;
		PlayerPrefs.SetFloat("ProfileGold", newGoldAmount);
		// Gold is read back from PlayerPrefs, so the field and the saved value stay the same after
		// each purchase.
		Gold = PlayerPrefs.GetFloat("ProfileGold");
		Debug.Log("Ending gold Is " + PlayerPrefs.GetFloat("ProfileGold"));
		
	}

// Creates a list of all of our available menu states. 
// menu state List
	public enum menuState
	{
	  	/// <summary>
	  	/// Numbering starts at 1, so the enum's default value of 0 is not a named state. Start sets
	  	/// Main explicitly before the first OnGUI pass.
	  	/// </summary>
	  	Main = 1,				// Main Menu State
		Quit = 2,				// Quit State
		ConfirmQuit = 3,		// Confirm Quit State
		Options = 4,			//Game Options State
		Campaign = 5,			// Campaign State

		Store = 6,				//Store State
		BuyCannonSkins = 7,
		BuyParrotSkins = 8,

		Inventory = 9,			//inventory and equip states
		InventoryCannon = 10,
		InventoryParrot = 11,

		ShowTutorial = 12		// Tutorial state. 
    }

	public enum storeState
	{
		/// <summary>
		/// Inactive is 0, so it is also this enum's default value. The inner switches in OnGUI have
		/// no case for it and draw nothing.
		/// </summary>
		Inactive = 0,			//when the player isn't viewing the shop
		Front = 1,				//shop front - see what's in the store
		Confirm = 2,			//Confirm purchase
		ThankYou = 3,			//post-purchase
		CannotAfford = 4		//player cannot afford cost. 
	}

	public enum CannonSkin
	{
		Normal = 0,
		Blue = 1,
		Red = 2,
		Green = 3,
		Silver = 4,
		Gold = 5,
		TigerStriped = 6,
		Zebra = 7,
		Budgie = 8,
		Parrot = 9,
		Wifi = 10,
	}

	public enum ParrotSkin
	{
		Normal = 0,
		Blue = 1,
		Green = 2
	}

	// used to keep track of how far that we have navigated through the Menu, and displays the proper buttons on screen. 
	// accessible to any other class that references MenuAndProfile. Gets set in OnGUI.
	public menuState currentState;
	/// <summary>
	/// This is read only by the inner switches of the buy and equip screens. Buttons that move
	/// between those screens reset it so each screen opens in a known state.
	/// </summary>
	public storeState currentStoreState;

	/// <summary>
	/// Loaded from "ProfileGold" in Start and replaced with the saved value after each purchase.
	/// Update turns it into the digits that OnGUI draws.
	/// </summary>
	public float Gold;
	public int HighScore;
	public int playerID;

	/// <summary>
	/// A purchase moves an id from the locked list to the unlocked one. These lists are public, so
	/// Unity serializes them, and anything set in the Inspector is kept and appended to by Start.
	/// </summary>
	public List<string> CannonSkinsLocked;
	public List<string> CannonSkinsUnlocked;

	public List<string> ParrotSkinsLocked;
	public List<string> ParrotSkinsUnlocked;



	public CannonSkin SelectedCannonSkin;
	/// <summary>
	/// Set when a store skin button is clicked. The Confirm case then unlocks it, deducts the price
	/// and saves it.
	/// </summary>
	public string highlightedCannonSkin;
	/// <summary>
	/// Set when a cannon skin is clicked in the equip grid. Confirm passes it to
	/// SaveCannonSelection.
	/// </summary>
	public string chosenCannonSkin;

	public bool cannonNorm;
	public bool cannonBlue;
	public bool cannonRed;
	public bool cannonGreen;
	public bool cannonSilver;
	public bool cannonGold;
	public bool cannonTigerStriped;
	public bool cannonZebra;
	public bool cannonBudgie;
	public bool cannonParrot;
	public bool cannonWifi;

	public string highlightedParrotSkin;
	/// <summary>
	/// Set when a parrot skin is clicked in the equip grid. ResetProfile sets it back to "pNorm".
	/// </summary>
	public string chosenParrotSkin;

	public bool parrotNorm;
	public bool parrotBlue;
	public bool parrotGreen;
	public bool parrotBag;
	public bool parrotDragon;

	
	public ParrotSkin SelectedParrotSkin;
}
