using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: the MainMenu (0) and Arcade (1) scenes, built as the scenes would hold them,
/// with the src/ scripts and their values. Missing art is a blank placeholder named after its field.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// These names must match the strings given to Engine.LoadLevel.
		Engine.RegisterLevel("MainMenu", MainMenu);
		Engine.RegisterLevel("Arcade", Arcade);
	}

	static void MainMenu()
	{
		MenuAndProfile menu = Add<MenuAndProfile>(Obj("Menu"));
		menu.cRedCost = 100;
		menu.cBlueCost = 150;
		menu.cGreenCost = 200;
		menu.cSilverCost = 300;
		menu.cGoldCost = 500;
		menu.cTigerStripedCost = 250;
		menu.cZebraCost = 250;
		menu.cBudgieCost = 350;
		menu.cParrotCost = 400;
		menu.cWifiCost = 999;
		menu.pBlueCost = 100;
		menu.pGreenCost = 200;
	}

	static void Arcade()
	{
		// Prefabs: inactive objects that only their clones bring to life.
		GameObject boom = Prefab("Boom");
		Add<DestroySelf>(boom);
		GameObject splash = Prefab("Splash");
		Add<DestroySelf>(splash);
		GameObject cannonBall = Prefab("CannonBall", "PlayerShot");
		// The player's ball falls under gravity; the enemy ball does not.
		Body(cannonBall, true);
		Add<CannonBallScript>(cannonBall).boom = boom;
		GameObject smoke = Prefab("Smoke");
		Add<DestroyParticles>(smoke).lifeTime = 30;
		GameObject enemyBall = Prefab("EnemyBall", "eCannonBall");
		Body(enemyBall, false);
		Add<CannonBallScript>(enemyBall);
		GameObject explosion = Prefab("Explosion");
		Add<ExplosionScript>(explosion);
		Add<AudioSource>(explosion);
		Add<Collider>(explosion);

		GameObject player = Solid("Player", "Player", null, 0, 0, 0);
		Body(player, false);
		// The MainCamera tag is what Camera.main finds in Unity.
		Camera cannonCam = Add<Camera>(Obj("CannonCam", "MainCamera", player, 0, 0, -10));
		Camera wheelCam = Add<Camera>(Obj("WheelCam", "Untagged", player));
		GameObject adContainer = Obj("AdContainer", "Untagged", player);
		Add<AdInit>(adContainer);
		// Deactivated after AdInit is added, so the script waits until the player activates the
		// container.
		adContainer.SetActive(false);
		// The local (0, -3, 0) places the base three units below the player, because Obj sets the
		// position after the parent.
		GameObject cannonBase = Obj("CannonBase", "Untagged", player, 0, -3, 0);
		GameObject cannon = Obj("Cannon", "Untagged", cannonBase);
		GameObject cannonModel = Obj("CannonModel", "Untagged", cannon);
		CannonBase baseScript = Add<CannonBase>(cannonBase);
		baseScript.cam = cannonCam;
		baseScript.iShip = player;
		baseScript.cannonLevel = 1;
		baseScript.currentCannon = cannon;
		CannonController controller = Add<CannonController>(cannon);
		controller.lvl1Pwr = 10;
		controller.lvl2Pwr = 20;
		controller.lvl3Pwr = 30;
		controller.reloadTime = 2;
		controller.predictionLine = Add<LineRenderer>(cannon);
		Add<AudioSource>(cannon);
		controller.cannonBall = cannonBall.GetComponent<Rigidbody>();
		// The tracer uses the same rigidbody as the real ball.
		controller.tracer = cannonBall.GetComponent<Rigidbody>();
		controller.smoke = smoke;
		controller.cannonModel1 = cannonModel;
		PlayerController pc = Add<PlayerController>(player);
		pc.speed = 2;
		pc.cannonCam = cannonCam;
		pc.wheelCam = wheelCam;
		pc.adContainer = adContainer;
		pc.knockDownEffect = splash;
		Add<GameModeController>(player).currentGametype = GameModeController.gameType.Arcade;

		GameObject ship = Solid("EnemyShip", "Enemy", null, -6, 0, 20);
		Body(ship, false);
		GameObject enemyCannon = Obj("EnemyCannon", "Untagged", ship);
		EnemyShipScript shipScript = Add<EnemyShipScript>(ship);
		shipScript.hitPoints = 30;
		shipScript.scoreValue = 50;
		shipScript.goldOnBoard = 10;
		shipScript.liveModel = Obj("EnemyLive", "Untagged", ship);
		shipScript.deadModel = Obj("EnemyDead", "Untagged", ship);
		Add<Rigidbody>(shipScript.deadModel);
		// The wreck and the smoke start hidden, and sinking shows them.
		shipScript.deadModel.SetActive(false);
		shipScript.smoke = Obj("EnemySmoke", "Untagged", ship);
		shipScript.smoke.SetActive(false);
		shipScript.cannons = new[] { enemyCannon };
		Cannon(enemyCannon, enemyBall);
		WayPointSystem shipPath = Add<WayPointSystem>(ship);
		// Only WayPoint1 switches the ship's cannons on.
		shipPath.wayPoints = new[] { WayPoint("WayPoint1", "enemyWayPoint", -6, 0, 30, 2, true), WayPoint("WayPoint2", "enemyWayPoint", 0, 0, 40, 1, false) };
		shipPath.Speed = 1;
		shipPath.ship = ship;
		// Set after WayPoint, which cannot set switchOff.
		shipPath.wayPoints[1].GetComponent<enemyWayPoint>().switchOff = true;
		// A ship that reaches z 60 is removed here.
		Solid("DestroyPoint", "DestroyEnemyPoint", null, 0, 0, 60);

		Gong("Gong", BonusGong.bonusType.DblPoints, 3);
		Gong("GoldGong", BonusGong.bonusType.TwentyGold, 4);
		Gong("HealthGong", BonusGong.bonusType.FullHP, 5);

		Tnt("TNT", 4, explosion);
		Tnt("TNT2", 5, explosion);
		Body(Solid("Hut", "Hut", null, 4, 0, 17), false).constraints = RigidbodyConstraints.FreezeAll;
		Body(Solid("HutPiece", "HutPiece", null, 3, 0, 16), false).constraints = RigidbodyConstraints.FreezeAll;

		GameObject tower = Solid("Tower", "Untagged", null, 6, 0, 30);
		GameObject towerCannon = Obj("TowerCannon", "Untagged", tower);
		Cannon(towerCannon, enemyBall);
		// Tower and fort cannons stay inactive until their triggers arm them.
		towerCannon.SetActive(false);
		TowerScript towerScript = Add<TowerScript>(tower);
		towerScript.hitPoints = 20;
		towerScript.aliveObject = Obj("TowerAlive", "Untagged", tower);
		towerScript.deadObject = Obj("TowerDead", "Untagged", tower);
		towerScript.tCannon = towerCannon;
		// The fort is a plain object. Its child trigger at local zero is what contacts name.
		GameObject fort = Obj("Fort", "Untagged", null, -6, 0, 45);
		GameObject fortCannon = Obj("FortCannon", "Untagged", fort);
		Cannon(fortCannon, enemyBall);
		fortCannon.SetActive(false);
		EnemyTriggerScript fortTrigger = Add<EnemyTriggerScript>(Solid("FortTrigger", "Untagged", fort, 0, 0, 0));
		fortTrigger.targetObject = fortCannon;
		fortTrigger.parentObject = fort;
		fortTrigger.towerTrigger = true;

		Add<EventTriggerScript>(Solid("SpeedTrigger", "SpeedTrigger", null, 0, 0, 10)).newSpeed = 4;
		Add<EventTriggerScript>(Solid("AlertTrigger", "AlertTrigger", null, 0, 0, 50)).alertText = "Enemy ships ahead";
		Add<EventTriggerScript>(Solid("EndTrigger", "Untagged", null, 0, 0, 200)).end = true;

		GameObject bird = Obj("Bird", "Untagged", null, 8, 5, 30);
		Body(bird, false);
		WayPointSystem birdPath = Add<WayPointSystem>(bird);
		birdPath.wayPoints = new[] { WayPoint("BirdPoint", "enemyWayPoint", -8, 5, 30, 1, false) };
		birdPath.Speed = 1;
		birdPath.ship = bird;
		// The bird stays still until BirdTrigger at z 25 starts it.
		birdPath.enabled = false;
		Add<BirdTrigger>(Solid("BirdTrigger", "Untagged", null, 0, 0, 25)).targetObject = bird;
		GameObject escort = Solid("Escort", "Untagged", null, 3, 0, 0);
		Body(escort, false);
		PlayerWayPointSystem escortPath = Add<PlayerWayPointSystem>(escort);
		escortPath.Speed = 1;
		// The path is driven relative to the player, not the escort itself.
		escortPath.ship = player;
		escortPath.wayPoints = new[] { WayPoint("EscortPoint1", "WayPoint", 3, 0, 20, 3, false), WayPoint("EscortPoint2", "WayPoint", 3, 0, 60, 3, false) };

		Solid("Ram", "Ram", null, 0, 0, 70);
		Add<StoneTrapScript>(Solid("Trap", "Trap", null, 0, 0, 80)).Damage = 15;
		Add<PlayerChaser>(Solid("Chaser", "Chaser", null, 0, 0, 90)).damage = 10;
		Add<MeteorScript>(Solid("Meteor", "Meteor", null, 0, 0, 100)).mDamage = 25;
		Add<BackAndForth>(Obj("Buoy", "Untagged", null, 0, 0, 12)).motionAmount = 3;
		GameObject flag = Obj("Flag", "Flippable", null, 2, 0, 3.7f);
		Add<SpriteRenderer>(flag);
		Add<ZSet>(flag);
	}

	static GameObject Obj(string name, string tag = "Untagged", GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		// The tag is set here so FindWithTag sees it from the start.
		var o = new GameObject(name) { tag = tag };
		if (parent != null) o.transform.parent = parent.transform;
		// Set after the parent, so these are coordinates relative to the parent.
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	/// <summary>An object that contacts can name: it has a Collider.</summary>
	static GameObject Solid(string name, string tag, GameObject parent, float x, float y, float z)
	{
		GameObject o = Obj(name, tag, parent, x, y, z);
		Add<Collider>(o);
		return o;
	}

	static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject o = Obj(name, tag);
		o.SetActive(false);
		return o;
	}

	static Rigidbody Body(GameObject o, bool gravity)
	{
		// Solid already adds a Collider, so only objects made with Obj get one here.
		if (o.GetComponent<Collider>() == null) Add<Collider>(o);
		Rigidbody body = Add<Rigidbody>(o);
		body.useGravity = gravity;
		return body;
	}

	static void Cannon(GameObject o, GameObject ball)
	{
		EnemyCannonScript c = Add<EnemyCannonScript>(o);
		c.ball = ball;
		// Every enemy cannon shares power 10 and reload 3.
		c.power = 10;
		c.reloadTime = 3;
	}

	static GameObject WayPoint(string name, string tag, float x, float y, float z, float speed, bool switchOn)
	{
		enemyWayPoint point = Add<enemyWayPoint>(Solid(name, tag, null, x, y, z));
		point.speed = speed;
		point.switchOn = switchOn;
		return point.gameObject;
	}

	static void Gong(string name, BonusGong.bonusType bonus, float x)
	{
		// All gongs sit at y 2, z 25 and differ only in x.
		Add<BonusGong>(Solid(name, "Bonus", null, x, 2, 25)).spawnedBonus = bonus;
	}

	static void Tnt(string name, float x, GameObject explosion)
	{
		// Both TNT crates sit at z 15, at x 4 and 5.
		GameObject o = Solid(name, "TNT", null, x, 0, 15);
		Body(o, false);
		TNTScript tnt = Add<TNTScript>(o);
		tnt.explosionPrefab = explosion;
		tnt.explosionForce = 500;
	}

	/// <summary>Adds the component and gives its missing art blank placeholders named after their fields.</summary>
	static T Add<T>(GameObject o) where T : Component, new()
	{
		// AddComponent has already replaced null arrays with empty ones. The loop below overwrites
		// Texture2D[] fields, so it must run after that call.
		T c = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// Placeholders are named after their fields so tests can check which clip or texture
			// was used, such as sCannonBoom.
			if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)) f.SetValue(c, new Texture2D(1, 1) { name = f.Name });
			else if (f.FieldType == typeof(Material)) f.SetValue(c, new Material { name = f.Name });
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(Texture2D[])) f.SetValue(c, Digits(f.Name == "timeSprites"));
		}
		return c;
	}

	/// <summary>Digit sprites named "0" to "9"; the timer's have ":" at 10.</summary>
	static Texture2D[] Digits(bool colon)
	{
		// The timeSprites array has 11 entries, and every other digit array has 10.
		var digits = new Texture2D[colon ? 11 : 10];
		// Digits are named "0" to "9", so a row of digit sprites reads back as the number, such as
		// "50".
		for (int i = 0; i < 10; i++) digits[i] = new Texture2D(1, 1) { name = i.ToString() };
		if (colon) digits[10] = new Texture2D(1, 1) { name = ":" };
		return digits;
	}
}
