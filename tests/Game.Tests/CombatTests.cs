/*
 * Plays the Arcade level through Play's touches, triggers, collisions and frame counts, and checks
 * cannon aim, shots, reload and levels, enemy ships, towers, forts and cannons, gongs, contact
 * damage, death with its ad roll, and TNT blasts. Play.Shoot fires and collides without advancing
 * a frame, so the Frames calls alone set the timings. A Row read after Frames(1) shows what that
 * last frame drew.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CombatTests
	{
		[Fact]
		public void TouchesUnderTheCannonAimItAndFireABallThatReloadingHoldsBack()
		{
			Play.Load("Arcade");
			CannonController cannon = Play.Script<CannonController>("Cannon");
			// The press starts at (500, 120) and ends 100 pixels left and 30 down, which should
			// give a 135 degree base yaw, a 35 degree barrel pitch and a prediction line of 210
			// points.
			Play.Touch(TouchPhase.Began, 500, 120);
			Play.Touch(TouchPhase.Moved, 500, 110);
			Play.Touch(TouchPhase.Moved, 500, 100);
			Play.Touch(TouchPhase.Moved, 400, 90);
			Assert.Equal(135f, Play.Named("CannonBase").transform.localEulerAngles.y);
			Assert.Equal(35f, cannon.transform.localEulerAngles.x, 3);
			Assert.Equal(210, cannon.predictionLine.positionCount);
			Play.Touch(TouchPhase.Ended, 400, 90);
			GameObject ball = Play.Named("CannonBall(Clone)");
			Assert.Equal(10, ball.GetComponent<CannonBallScript>().power);
			Assert.True(ball.GetComponent<Rigidbody>().velocity.y > 0);
			Assert.Equal(1, Play.Count("Smoke(Clone)"));
			Assert.Equal("sCannonBoom", cannon.GetComponent<AudioSource>().clip.name);
			Assert.True(cannon.GetComponent<AudioSource>().isPlaying);
			Assert.True(Play.Shows("rTimerBottom") && Play.Shows("rTimerTop"));

			// Fired right after the first ball, this shot is held back by the reload, so the count
			// stays at one; after 150 frames a second ball appears.
			Play.Fire();
			Assert.Equal(1, Play.Count("CannonBall(Clone)"));
			Play.Frames(150);
			Play.Fire();
			Assert.Equal(2, Play.Count("CannonBall(Clone)"));
		}

		[Fact]
		public void UpgradeCannonAndSetLevelSetThePowerAndTheReloadTime()
		{
			Play.Load("Arcade");
			CannonController cannon = Play.Script<CannonController>("Cannon");
			Assert.Equal(2.4f, cannon.reloadTime);
			// Reload goes from 2.4 at the start level to 1.6 after UpgradeCannon(2), and that
			// upgrade hides cannonModel1.
			cannon.UpgradeCannon(2);
			Assert.Equal(1.6f, cannon.reloadTime);
			Assert.False(cannon.cannonModel1.activeSelf);
			// cannonLevel is set before SetLevel(3); level 3 gives a reload of 2 and a ball power
			// of 30, against 10 at the start.
			cannon.cannonLevel = 3;
			cannon.SetLevel(3);
			Assert.Equal(2f, cannon.reloadTime);
			Play.Fire();
			Assert.Equal(30, Play.Script<CannonBallScript>("CannonBall(Clone)").power);
		}

		[Fact]
		public void ThreeShotsSinkTheShipForItsScoreAndGoldThenItIsRemoved()
		{
			Play.Load("Arcade");
			EnemyShipScript ship = Play.Script<EnemyShipScript>("EnemyShip");
			// Each shot is followed by 150 frames so the next is not held back. One hit takes 10
			// (a single hit leaves 20 in a later test), so two hits leave 10 and the third sinks
			// the ship.
			for (int shot = 0; shot < 2; shot++)
			{
				Play.Shoot("EnemyShip");
				Play.Frames(150);
			}
			Assert.Equal(10f, ship.hitPoints);
			Assert.True(ship.smoke.activeSelf);
			Play.Shoot("EnemyShip");
			Assert.Equal(50f, Play.Player.score);
			Assert.Equal(10f, Play.Player.gold);
			Assert.True(ship.deadModel.activeSelf && !ship.liveModel.activeSelf && !ship.smoke.activeSelf);
			Assert.Null(Play.Named("EnemyCannon"));
			Assert.Equal(1, Play.Count("Boom(Clone)"));
			Play.Frames(1);
			// Score 50 is drawn at height 37.8 and gold 10 at height 39.
			Assert.Equal("50", Play.Row(37.8f));
			Assert.Equal("10", Play.Row(39));
			Play.Frames(149);
			// A shot at the sunk ship adds nothing to score or gold.
			Play.Shoot("EnemyShip");
			Assert.Equal(50f, Play.Player.score);
			Assert.Equal(10f, Play.Player.gold);
			// The sunk ship is still there 353 frames after the sinking shot and is gone after
			// 354.
			Play.Frames(203);
			Assert.NotNull(Play.Named("EnemyShip"));
			Play.Frames(1);
			Assert.Null(Play.Named("EnemyShip"));
		}

		[Fact]
		public void AShotTriggerDamagesTheShipAndTheDestroyPointRemovesIt()
		{
			Play.Load("Arcade");
			Play.Fire();
			Play.Trigger("CannonBall(Clone)", "EnemyShip");
			Assert.Equal(20f, Play.Script<EnemyShipScript>("EnemyShip").hitPoints);
			Assert.Null(Play.Named("CannonBall(Clone)"));
			Play.Trigger("EnemyShip", "DestroyPoint");
			Assert.Null(Play.Named("EnemyShip"));
		}

		[Fact]
		public void GongsPayDoublePointsForTenSecondsTwentyGoldAndFullHealth()
		{
			Play.Load("Arcade");
			PlayerController pc = Play.Player;
			Play.Shoot("Gong");
			Assert.True(pc.doublePoints);
			Assert.Null(Play.Named("Gong"));
			Play.Frames(1);
			Assert.True(Play.Shows("dblpntsHUD"));
			// The ship is set to 10 hit points so one shot sinks it, and double points turn its 50
			// into 100.
			Play.Script<EnemyShipScript>("EnemyShip").hitPoints = 10;
			Play.Frames(150);
			Play.Shoot("EnemyShip");
			Assert.Equal(100f, pc.score);
			Play.Frames(150);
			// The ship's 10 gold plus 20 from the gold gong gives 30.
			Play.Shoot("GoldGong");
			Assert.Equal(30f, pc.gold);
			Play.Trigger("Ram", "Player");
			Play.Frames(150);
			Play.Shoot("HealthGong");
			Assert.Equal(100, pc.currentHP);
			// Double points still hold 451 frames after the gong and are off after 601.
			Assert.True(pc.doublePoints);
			Play.Frames(150);
			Assert.False(pc.doublePoints);
		}

		[Fact]
		public void EnemyCannonsFireAtThePlayerBallsCanBeTappedDownOrHurt()
		{
			Play.Load("Arcade");
			PlayerController pc = Play.Player;
			Play.Trigger("EnemyShip", "WayPoint1");
			// The first enemy ball is absent 170 frames after the waypoint trigger and present by
			// 185.
			Play.Frames(170);
			Assert.Null(Play.Named("EnemyBall(Clone)"));
			Play.Frames(15);
			GameObject ball = Play.Named("EnemyBall(Clone)");
			Assert.Equal("eCannonBall", ball.tag);
			Assert.True(ball.GetComponent<CannonBallScript>().canHit);
			Vector3 toPlayer = Play.Named("Player").transform.position - ball.transform.position;
			Assert.True(Vector3.Dot(ball.GetComponent<Rigidbody>().velocity, toPlayer) > 0);
			Play.Frames(30);
			Vector3 seen = Camera.main.WorldToScreenPoint(ball.transform.position);
			// Tapping the ball where it shows on screen removes it with a splash and pays 5 score
			// and 1 gold.
			Play.Touch(TouchPhase.Began, seen.x, seen.y);
			Assert.Equal(5f, pc.score);
			Assert.Equal(1f, pc.gold);
			Assert.Equal(0, Play.Count("EnemyBall(Clone)"));
			Assert.Equal(1, Play.Count("Splash(Clone)"));
			Play.Shoot("Gong");
			Play.Frames(174);
			seen = Camera.main.WorldToScreenPoint(Play.Named("EnemyBall(Clone)").transform.position);
			// Under double points the second tapped ball pays 10 score but still only 1 gold, for
			// totals of 15 and 2.
			Play.Touch(TouchPhase.Began, seen.x, seen.y);
			Assert.Equal(15f, pc.score);
			Assert.Equal(2f, pc.gold);

			Play.Frames(180);
			Play.Trigger("EnemyBall(Clone)", "Player");
			Assert.Equal(90, pc.currentHP);
			Assert.Equal(0, Play.Count("EnemyBall(Clone)"));
		}

		[Fact]
		public void TheFortTriggerArmsItsCannonAndRemovesTheFortAfterThePlayerLeaves()
		{
			Play.Load("Arcade");
			Play.Trigger("FortTrigger", "Player");
			Assert.True(Play.Script<EnemyCannonScript>("FortCannon").isActive);
			Play.Leave("FortTrigger", "Player");
			// The fort still stands 170 frames after the player leaves and is gone by 185.
			Play.Frames(170);
			Assert.NotNull(Play.Named("Fort"));
			Play.Frames(15);
			Assert.Null(Play.Named("Fort"));
		}

		[Fact]
		public void ContactsHurtTheShipUntilItDiesThenTryAgainReloads()
		{
			Play.Load("Arcade");
			PlayerController pc = Play.Player;
			// Ram takes 20 (100 to 80), the two Trap contacts take 15 between them (to 65) and
			// Chaser takes 10 (to 55); Ram, Chaser and Meteor vanish on contact.
			Play.Trigger("Ram", "Player");
			Assert.Equal(80, pc.currentHP);
			Assert.Null(Play.Named("Ram"));
			Play.Trigger("Trap", "Player");
			Play.Trigger("Trap", "Player");
			Assert.Equal(65, pc.currentHP);
			Play.Trigger("Chaser", "Player");
			Assert.Equal(55, pc.currentHP);
			Assert.Null(Play.Named("Chaser"));

			// A roll of 13 shows an ad on death, while 12 shows none in the next test; the meteor
			// takes the last 25 hit points.
			pc.adRoll = 13;
			pc.currentHP = 25;
			string printed = Play.Printed(() => Play.Trigger("Meteor", "Player"));
			printed += Play.Printed(() => Play.Frames(1));
			Assert.Equal(0, pc.currentHP);
			Assert.Null(Play.Named("Meteor"));
			Assert.Equal(PlayerController.gameState.Dying, pc.currentState);
			Assert.Equal(0f, Time.timeScale);
			Assert.Contains("an ad was shown", printed);
			Assert.True(Play.Shows("fade"));
			// 120 frames into Dying the state is Dead and the body frozen; a click at (500, 300)
			// then reloads the level with a new Player at full health.
			Play.Frames(120);
			Assert.Equal(PlayerController.gameState.Dead, pc.currentState);
			Assert.Equal(RigidbodyConstraints.FreezeAll, pc.GetComponent<Rigidbody>().constraints);
			Play.Click(500, 300);
			Assert.Equal(100, Play.Player.currentHP);
			Assert.NotSame(pc, Play.Player);
		}

		[Fact]
		public void ARollUnderThirteenShowsNoAdOnDeath()
		{
			Play.Load("Arcade");
			Play.Player.adRoll = 12;
			Play.Player.currentHP = 20;
			// The ram's 20 damage takes exactly the 20 hit points left.
			Play.Trigger("Ram", "Player");
			Play.Frames(2);
			Assert.Equal(PlayerController.gameState.Dying, Play.Player.currentState);
			Assert.False(Play.Player.adContainer.activeSelf);
		}

		[Fact]
		public void TheTowerArmsItsCannonAndFallsToTwoShots()
		{
			Play.Load("Arcade");
			TowerScript tower = Play.Script<TowerScript>("Tower");
			Play.Trigger("Tower", "Player");
			Assert.True(tower.tCannon.activeSelf && tower.tCannon.GetComponent<EnemyCannonScript>().isActive);
			Play.Leave("Tower", "Player");
			Assert.False(tower.tCannon.activeSelf || tower.tCannon.GetComponent<EnemyCannonScript>().isActive);
			Play.Shoot("Tower");
			// One shot leaves the tower 10 hit points, and the second, after the reload, destroys
			// it for 100 score and 5 gold.
			Assert.Equal(10f, tower.hitPoints);
			Play.Frames(150);
			Play.Shoot("Tower");
			Assert.Equal(100f, Play.Player.score);
			Assert.Equal(5f, Play.Player.gold);
			// The dead model replaces the live one only on the sixth frame after the kill.
			Play.Frames(5);
			Assert.True(tower.aliveObject.activeSelf);
			Play.Frames(1);
			Assert.True(tower.deadObject.activeSelf && !tower.aliveObject.activeSelf);
			Play.Frames(144);
			Play.Shoot("Tower");
			Assert.Equal(100f, Play.Player.score);
			Assert.Equal(5f, Play.Player.gold);
			// The tower is still there 172 frames after the killing shot and is gone after 173.
			Play.Frames(22);
			Assert.NotNull(Play.Named("Tower"));
			Play.Frames(1);
			Assert.Null(Play.Named("Tower"));
		}

		[Fact]
		public void AShotSetsOffTheTntWhoseBlastPushesAndReleasesWhatItTouches()
		{
			Play.Load("Arcade");
			Play.Fire();
			Play.Trigger("CannonBall(Clone)", "TNT");
			Assert.True(Play.Script<TNTScript>("TNT").exploding);
			Assert.Null(Play.Named("CannonBall(Clone)"));
			Play.Frames(2);
			GameObject explosion = Play.Named("Explosion(Clone)");
			Assert.Equal(500f, explosion.GetComponent<ExplosionScript>().force);
			Assert.True(explosion.GetComponent<AudioSource>().isPlaying);
			Assert.Equal("explosionSound", explosion.GetComponent<AudioSource>().clip.name);
			// Each object the blast touches is released to gravity with no constraints and is left
			// moving.
			foreach (string name in new[] { "TNT2", "Hut", "HutPiece" })
			{
				Play.Trigger("Explosion(Clone)", name);
				Rigidbody body = Play.Named(name).GetComponent<Rigidbody>();
				Assert.True(body.useGravity && body.constraints == RigidbodyConstraints.None);
				Assert.True(body.velocity.magnitude > 0);
			}
			// A collision between the TNT blocks sets the second one off as well.
			Play.Collide("TNT", "TNT2");
			Assert.True(Play.Script<TNTScript>("TNT2").exploding);
			Play.Frames(180);
			Assert.Null(Play.Named("TNT"));
			Assert.Null(Play.Named("Hut"));
		}
	}
}
