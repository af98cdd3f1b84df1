/*
 * Checks scene objects that move along waypoints, namely an enemy ship, a bird and an escort,
 * along with buoy, flag and short-lived effects. Waypoint collisions are fired by name through
 * Play.Trigger and Play.Collide, then frames are advanced to check positions, speeds and which
 * objects still exist.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class WorldTests
	{
		[Fact]
		public void TheShipFollowsItsWaypointsSwitchingItsCannonsAndSailsOnAfterTheLast()
		{
			Play.Load("Arcade");
			GameObject ship = Play.Named("EnemyShip");
			WayPointSystem path = ship.GetComponent<WayPointSystem>();
			EnemyCannonScript cannon = Play.Script<EnemyCannonScript>("EnemyCannon");
			Play.Frames(60);
			Assert.InRange(ship.transform.position.z, 20.9f, 21.1f);
			// Reaching the first waypoint turns the cannon on, sets the path speed to 2 and
			// removes that waypoint.
			Play.Trigger("EnemyShip", "WayPoint1");
			Assert.True(cannon.isActive);
			Assert.Equal(2f, path.Speed);
			Assert.Null(Play.Named("WayPoint1"));
			Play.Frames(60);
			Assert.True(ship.transform.forward.x > 0.2f);
			// The rigidbody speed matches the path speed of 2 to three decimal places.
			Assert.Equal(2f, ship.GetComponent<Rigidbody>().velocity.magnitude, 3);
			Play.Trigger("EnemyShip", "WayPoint2");
			// The second waypoint turns the cannon off and sets goForever.
			Assert.False(cannon.isActive);
			Assert.True(path.goForever);
			Vector3 before = ship.transform.position;
			Play.Frames(30);
			// Moving about one unit in 30 frames shows the ship keeps sailing after its last
			// waypoint.
			Assert.Equal(1f, Vector3.Distance(before, ship.transform.position), 2);
		}

		[Fact]
		public void TheBirdsPathStartsWhenThePlayerEntersItsTriggerAndEndsInSelfDestruct()
		{
			Play.Load("Arcade");
			GameObject bird = Play.Named("Bird");
			Play.Frames(30);
			// The bird holds still at x 8 until the player enters its trigger.
			Assert.Equal(8f, bird.transform.position.x);
			Play.Trigger("BirdTrigger", "Player");
			Play.Frames(60);
			Assert.True(bird.transform.position.x < 8f);
			// selfDestruct is set before the collision so that reaching this point removes the
			// bird.
			Play.Script<enemyWayPoint>("BirdPoint").selfDestruct = true;
			Play.Trigger("Bird", "BirdPoint");
			Assert.Null(Play.Named("Bird"));
		}

		[Fact]
		public void TheEscortSailsAlongThePlayersHeadingAndTakesEachWaypointsSpeed()
		{
			Play.Load("Arcade");
			GameObject escort = Play.Named("Escort");
			PlayerWayPointSystem path = escort.GetComponent<PlayerWayPointSystem>();
			Play.Frames(60);
			Assert.InRange(escort.transform.position.z, 0.9f, 1.1f);
			Play.Trigger("Escort", "EscortPoint1");
			// The first escort point sets speed 3, hands on to EscortPoint2 and removes itself.
			Assert.Equal(3f, path.Speed);
			Assert.Same(Play.Named("EscortPoint2"), path.currentWaypoint);
			Assert.Null(Play.Named("EscortPoint1"));
			Play.Trigger("Escort", "EscortPoint2");
			// Unlike the first, EscortPoint2 is still there after being reached.
			Assert.NotNull(Play.Named("EscortPoint2"));
		}

		[Fact]
		public void EffectsMoveSortAndRemoveThemselves()
		{
			Play.Load("Arcade");
			Transform buoy = Play.Named("Buoy").transform;
			float x = buoy.position.x;
			Play.Frames(30);
			Assert.InRange(buoy.position.x, 0f, 3f);
			Assert.NotEqual(x, buoy.position.x);
			Assert.Equal(3, Play.Script<SpriteRenderer>("Flag").sortingOrder);
			// The flag draws at sorting order 3 and is mirrored on x.
			Assert.Equal(new Vector3(-1, 1, 1), Play.Named("Flag").transform.localScale);

			Play.Fire();
			Play.Frames(29);
			// The smoke is still there after 29 frames and gone after 30.
			Assert.Equal(1, Play.Count("Smoke(Clone)"));
			Play.Frames(1);
			Assert.Equal(0, Play.Count("Smoke(Clone)"));
			Play.Collide("CannonBall(Clone)", "EnemyShip");
			Play.Frames(90);
			// The explosion is still there after 90 frames and gone one frame later.
			Assert.Equal(1, Play.Count("Boom(Clone)"));
			Play.Frames(1);
			Assert.Equal(0, Play.Count("Boom(Clone)"));
		}
	}
}
