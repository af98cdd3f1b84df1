using System;
using UnityEngine;

/// <summary>
/// The host: loads MainMenu on a 1000 x 600 screen, then runs the commands read from standard input,
/// one a line (frames, click, touch, trigger, leave, collide, screen, quit).
/// </summary>
public static class Program
{
	/// <summary>
	/// Registration has to come before LoadLevel, which looks the scene up by name.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Screen.width = 1000;
		Screen.height = 600;
		Engine.LoadLevel("MainMenu");
		string line;
		// Stops at end of input or once a frame sets Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] p = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0) continue;
			try
			{
				if (p[0] == "quit") return;
				Run(p);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("bad command: " + line + " (" + e.Message + ")");
			}
		}
	}

	static void Run(string[] p)
	{
		switch (p[0])
		{
			case "frames":
				// A frame that sets quit ends the count early.
				for (int i = int.Parse(p[1]); i > 0 && !Engine.quit; i--) Engine.Frame();
				break;
			case "click":
				Engine.Click(float.Parse(p[1]), float.Parse(p[2]));
				break;
			case "touch":
				// Enum.Parse is case-sensitive. An unknown phase throws ArgumentException and is
				// reported as a bad command.
				Engine.Touch(new Touch { fingerId = int.Parse(p[1]), phase = Enum.Parse<TouchPhase>(p[2]), position = new Vector2(float.Parse(p[3]), float.Parse(p[4])) });
				break;
			case "trigger":
				Engine.Trigger(Named(p[1]), Named(p[2]));
				break;
			case "leave":
				Engine.Leave(Named(p[1]), Named(p[2]));
				break;
			case "collide":
				Engine.Collide(Named(p[1]), Named(p[2]));
				break;
			case "screen":
				foreach (GUICall call in GUI.calls) Console.WriteLine(call);
				Camera cam = Camera.main;
				// Without a main camera only the names are printed.
				foreach (GameObject o in Engine.ActiveObjects()) Console.WriteLine(o.name + (cam == null ? "" : " " + (Vector2)cam.WorldToScreenPoint(o.transform.position)));
				break;
			default:
				Console.WriteLine("unknown command: " + p[0]);
				break;
		}
	}

	static GameObject Named(string name)
	{
		GameObject o = Engine.Find(name);
		// Main reports this as a bad command.
		if (o == null) throw new ArgumentException("no active object " + name);
		return o;
	}
}
