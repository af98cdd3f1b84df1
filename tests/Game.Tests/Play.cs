using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>Plays the scenes as the host does: levels, frames, clicks, touches and contacts.</summary>
	static class Play
	{
		/// <summary>A fresh profile and the level loaded as the host loads it, then one frame.</summary>
		public static void Load(string level)
		{
			Scenes.Register();
			Screen.width = 1000;
			Screen.height = 600;
			Engine.quit = false;
			Time.timeScale = 1;
			Engine.LoadLevel(level);
			Engine.Frame();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Engine.Frame();
		}

		/// <summary>A click, then a frame to show the screen it led to.</summary>
		public static void Click(float x, float y)
		{
			Engine.Click(x, y);
			Engine.Frame();
		}

		public static GameObject Named(string name) { return Engine.Find(name); }

		public static T Script<T>(string name) where T : class { return Named(name).GetComponent<T>(); }

		public static PlayerController Player { get { return Script<PlayerController>("Player"); } }

		public static void Touch(TouchPhase phase, float x, float y)
		{
			Engine.Touch(new Touch { fingerId = 0, phase = phase, position = new Vector2(x, y) });
		}

		/// <summary>A press under the cannon, held and dragged down, then let go.</summary>
		public static void Fire()
		{
			Touch(TouchPhase.Began, 500, 120);
			Touch(TouchPhase.Moved, 500, 110);
			Touch(TouchPhase.Moved, 500, 100);
			Touch(TouchPhase.Moved, 500, 90);
			Touch(TouchPhase.Ended, 500, 90);
		}

		/// <summary>A shot fired and hitting the target.</summary>
		public static void Shoot(string target)
		{
			Fire();
			Collide("CannonBall(Clone)", target);
		}

		public static void Trigger(string a, string b) { Engine.Trigger(Named(a), Named(b)); }
		public static void Leave(string a, string b) { Engine.Leave(Named(a), Named(b)); }
		public static void Collide(string a, string b) { Engine.Collide(Named(a), Named(b)); }

		/// <summary>The labels and texture names the last frame drew at that height of the screen.</summary>
		public static string Row(float y)
		{
			return string.Concat(GUI.calls.Where(c => Math.Abs(c.rect.y - y) < 0.5f).Select(c => c.text));
		}

		public static int Count(string name) { return Engine.ActiveObjects().Count(o => o.name == name); }

		public static bool Shows(string text) { return GUI.calls.Any(c => c.text == text); }

		/// <summary>What the game printed while the action ran.</summary>
		public static string Printed(Action action)
		{
			TextWriter old = Console.Out;
			var printed = new StringWriter();
			Console.SetOut(printed);
			try { action(); }
			finally { Console.SetOut(old); }
			return printed.ToString();
		}
	}
}
