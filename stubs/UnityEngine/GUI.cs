// A plain stand-in of the Unity engine (not the engine): the immediate-mode GUI. Nothing is drawn;
// each frame's calls are kept for the host to print, and a button takes the host's pending click.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	/// <summary>One GUI call of a frame: its kind, its rect on the screen, and its label or texture name.</summary>
	public class GUICall
	{
		public string kind;
		public Rect rect;
		public string text;

		public override string ToString() { return kind + " " + rect + " " + text; }
	}

	public static class GUI
	{
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;

		/// <summary>The host's pending click, from the top left.</summary>
		internal static Vector2? click;

		/// <summary>The last frame's calls.</summary>
		public static List<GUICall> calls { get; private set; } = new List<GUICall>();

		public static Color color = Color.white;

		internal static void BeginFrame()
		{
			calls = new List<GUICall>();
			groups.Clear();
			offset = new Vector2(0, 0);
		}

		static Rect Keep(string kind, Rect r, string text)
		{
			r = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
			calls.Add(new GUICall { kind = kind, rect = r, text = text });
			return r;
		}

		static string NameOf(Texture t) { return t == null ? "(none)" : t.name; }

		/// <summary>True once, when the pending click lies in the rect.</summary>
		static bool Press(Rect r, string text)
		{
			r = Keep("Button", r, text);
			if (click == null || !r.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		public static bool Button(Rect position, string text) { return Press(position, text); }
		public static bool Button(Rect position, Texture image) { return Press(position, NameOf(image)); }
		public static bool Button(Rect position, Texture image, string style) { return Press(position, NameOf(image)); }

		public static void DrawTexture(Rect position, Texture image) { Keep("DrawTexture", position, NameOf(image)); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Keep("DrawTexture", position, NameOf(image)); }

		public static void Box(Rect position, string text) { Keep("Box", position, text); }

		public static string TextArea(Rect position, string text)
		{
			Keep("TextArea", position, text);
			return text;
		}

		/// <summary>Rects inside a group are relative to its corner.</summary>
		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() { offset = groups.Pop(); }
	}
}
