/*
 * Drives the main menu by clicking points on screen and checks the gold display, the campaign,
 * tutorial and back screens, quitting, skin purchases stored in PlayerPrefs, equipping skins, and
 * an older menu script registered as a level of its own.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MenuTests
	{
		[Fact]
		public void MainMenuShowsGoldAndGoesToCampaignTutorialAndBackThenQuits()
		{
			// PlayerPrefs persist from test to test, so each test starts from an empty profile
			// with a set amount of gold.
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetFloat("ProfileGold", 250);
			Play.Load("MainMenu");
			Assert.Equal("250", Play.Row(60));
			Play.Click(550, 150);
			Assert.True(Play.Shows("Load Arcade Mode"));
			Play.Click(500, 380);
			Assert.True(Play.Shows("HowToPlayGraphic"));
			Play.Click(900, 60);
			Assert.True(Play.Shows("Load Arcade Mode"));
			Play.Click(900, 60);
			Assert.True(Play.Shows("Play"));
			Play.Click(550, 420);
			Assert.True(Engine.quit);
		}

		[Fact]
		public void StoreChargesAndSavesAnAffordableSkinAndRefusesOneTooDear()
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetFloat("ProfileGold", 250);
			Play.Load("MainMenu");
			Play.Click(550, 240);
			Play.Click(550, 150);
			// Row joins every label and texture name drawn at height 240, here the five cannon
			// skins and their overlays.
			Assert.Equal("cBlueTexturesButtonOverlaycRedTexturesButtonOverlaycGreenTexturesButtonOverlaycSilverTexturesButtonOverlaycGoldTexturesButtonOverlay", Play.Row(240));
			Play.Click(120, 260);
			// Buying the blue cannon skin costs 150 of the 250 gold, stores cBlue as 1 and removes
			// it from the store row.
			Play.Click(350, 400);
			Assert.Equal(100, PlayerPrefs.GetFloat("ProfileGold"));
			Assert.Equal(1, PlayerPrefs.GetInt("cBlue"));
			Assert.StartsWith("cRedTexture", Play.Row(240));
			Assert.Equal("100", Play.Row(60));

			Play.Click(900, 60);
			Play.Click(550, 240);
			// With 100 gold the skin at this spot is refused: a Return button shows and the gold
			// stays at 100.
			Play.Click(280, 260);
			Assert.True(Play.Shows("Return"));
			Assert.Equal(100, PlayerPrefs.GetFloat("ProfileGold"));
			Play.Click(400, 250);
			Play.Click(120, 260);
			Play.Click(350, 400);
			// The blue parrot skin costs the last 100 gold.
			Assert.Equal(0, PlayerPrefs.GetFloat("ProfileGold"));
			Assert.Equal(1, PlayerPrefs.GetInt("pBlue"));

			Play.Load("MainMenu");
			// A fresh load rebuilds the unlocked lists from PlayerPrefs, each starting with its
			// default skin.
			Assert.Equal(new[] { "cNorm", "cBlue" }, Play.Script<MenuAndProfile>("Menu").CannonSkinsUnlocked);
			Assert.Equal(new[] { "pNorm", "pBlue" }, Play.Script<MenuAndProfile>("Menu").ParrotSkinsUnlocked);
		}

		[Fact]
		public void InventorySavesTheEquippedSkins()
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("cBlue", 1);
			PlayerPrefs.SetInt("pGreen", 1);
			Play.Load("MainMenu");
			Play.Click(550, 320);
			Play.Click(550, 150);
			Play.Click(280, 260);
			Play.Click(900, 60);
			Play.Click(550, 240);
			Assert.False(Play.Shows("Yup"));
			Play.Click(280, 260);
			Play.Click(350, 400);
			Assert.Equal("pGreen", PlayerPrefs.GetString("SelParrotSkin"));
			Play.Click(900, 60);
			Play.Click(550, 150);
			Play.Click(280, 260);
			Play.Click(350, 400);
			Assert.Equal("cBlue", PlayerPrefs.GetString("SelCannonSkin"));
		}

		[Fact]
		public void OlderMenuWalksItsScreensQuitsOnYesAndLoadsArcade()
		{
			// This registers a level holding only the older menu script, so Play.Load can open it.
			Engine.RegisterLevel("OlderMenu", () => new GameObject("OldMenu").AddComponent<MainMenuScript>());
			Play.Load("OlderMenu");
			Play.Click(550, 240);
			Play.Click(550, 150);
			Assert.True(Play.Shows("Back"));
			Play.Click(900, 60);
			Play.Click(900, 60);
			Play.Click(550, 320);
			Assert.True(Play.Shows("Equip Cannon Skins"));
			Play.Click(900, 60);
			Play.Click(550, 500);
			Assert.True(Play.Shows("Are you Sure you want to Quit?"));
			// Declining the quit prompt goes back to the main screen without quitting; only the
			// click at (350, 300) quits.
			Play.Click(550, 300);
			Assert.True(Play.Shows("Unlock Items!"));
			Assert.False(Engine.quit);
			Play.Click(550, 500);
			Play.Click(350, 300);
			Assert.True(Engine.quit);
			Play.Click(550, 300);
			Play.Click(550, 150);
			Play.Click(400, 300);
			// Playing from this menu loads level index 1, which brings in the Player.
			Assert.Equal(1, Application.loadedLevel);
			Assert.NotNull(Play.Named("Player"));
		}
	}
}
