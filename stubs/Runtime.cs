// A plain stand-in for the Unity engine (Unity cannot run here): time, input, the immediate-mode GUI,
// PlayerPrefs, level loading, and Host, which does the engine's part and runs the scene frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;

		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();

		internal static readonly HashSet<string> buttons = new HashSet<string>();

		internal static string keyDown;

		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}

		public static bool GetKeyDown(string name)
		{
			return keyDown == name;
		}
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 480;
	}

	public static class GUI
	{
		// What one OnGUI pass drew: a button's or texture's rectangle in GUI units, its text or image.
		public sealed class Drawn
		{
			public Rect position;

			public string text;

			public Texture image;
		}

		public static GUISkin skin;

		public static Matrix4x4 matrix = Matrix4x4.identity;

		internal static List<Drawn> drawing = new List<Drawn>();

		// A click waiting for the first button drawn under it, in screen pixels from the top left.
		internal static Vector2? click;

		public static bool Button(Rect position, string text)
		{
			return Draw(position, text, null) && Clicked(position);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Draw(position, null, image) && Clicked(position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw(position, null, image);
		}

		static bool Draw(Rect position, string text, Texture image)
		{
			drawing.Add(new Drawn { position = position, text = text, image = image });
			return true;
		}

		static bool Clicked(Rect position)
		{
			if (click == null) return false;
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0));
			if (!new Rect(a.x, a.y, b.x - a.x, b.y - a.y).Contains(click.Value)) return false;
			click = null;
			return true;
		}
	}

	public static class GUIUtility
	{
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			Vector3 pivot = pivotPoint;
			GUI.matrix = Matrix4x4.Translate(pivot) * Matrix4x4.Scale(new Vector3(scale.x, scale.y, 1)) * Matrix4x4.Translate(pivot * -1f) * GUI.matrix;
		}
	}

	// Kept in memory only.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}
	}

	// Scenes are not part of this code: LoadLevel records the level asked for and loads nothing.
	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The host's side of the engine: it runs frames as Unity does (Awake, OnEnable each time a component
	// comes into play, Start, Update, coroutines, OnGUI, then the due Destroys) and takes the player's input.
	public static class Host
	{
		public const float frameTime = 0.02f;

		// Game time adds up float frame times, so a wait counts as over within this much of its end.
		const double slack = 1E-04;

		internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal sealed class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			public double due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();

		static readonly List<Routine> routines = new List<Routine>();

		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();

		static List<GUI.Drawn> drawn = new List<GUI.Drawn>();

		// Game time in seconds, scaled by Time.timeScale.
		public static double time { get; private set; }

		// What the last frame's OnGUI calls drew.
		public static IReadOnlyList<GUI.Drawn> lastDrawn => drawn;

		// Empties the scene and the input, and starts time again.
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			destroys.Clear();
			drawn.Clear();
			Input.touches.Clear();
			Input.buttons.Clear();
			Input.keyDown = null;
			GUI.click = null;
			PlayerPrefs.ints.Clear();
			Application.loadedLevelName = null;
			Time.timeScale = 1f;
			time = 0;
		}

		// The touches stay until the host sets others.
		public static void SetTouches(params Touch[] touches)
		{
			Input.touches.Clear();
			Input.touches.AddRange(touches);
		}

		public static void HoldButton(string buttonName, bool held)
		{
			if (held) Input.buttons.Add(buttonName);
			else Input.buttons.Remove(buttonName);
		}

		// For the next frame only.
		public static void PressKey(string name)
		{
			Input.keyDown = name;
		}

		// A click for the next frame's GUI, in screen pixels from the top left.
		public static void Click(float x, float y)
		{
			GUI.click = new Vector2(x, y);
		}

		public static void Run(float seconds)
		{
			double end = time + seconds - slack;
			while (time < end) Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			time += Time.deltaTime;
			Component[] live = objects.Where(o => o.active).SelectMany(o => o.components).ToArray();
			foreach (Component c in live.Where(c => !c.awoken))
			{
				c.awoken = true;
				Call(c, "Awake");
			}
			foreach (Component c in objects.SelectMany(o => o.components).Where(c => !Enabled(c))) c.wasEnabled = false;
			foreach (Component c in live.Where(c => Enabled(c) && !c.wasEnabled))
			{
				c.wasEnabled = true;
				Call(c, "OnEnable");
			}
			foreach (Component c in live.Where(c => Enabled(c) && !c.started))
			{
				c.started = true;
				Call(c, "Start");
			}
			foreach (Component c in live.Where(Enabled)) Call(c, "Update");
			foreach (Routine r in routines.Where(r => r.due <= time + slack).ToArray()) Resume(r);
			GUI.drawing = new List<GUI.Drawn>();
			foreach (Component c in live.Where(Enabled))
			{
				GUI.matrix = Matrix4x4.identity;
				Call(c, "OnGUI");
			}
			drawn = GUI.drawing;
			GUI.click = null;
			Input.keyDown = null;
			foreach (var d in destroys.Where(d => d.Value <= time + slack).ToArray())
			{
				destroys.Remove(d);
				Remove(d.Key);
			}
		}

		static bool Enabled(Component c)
		{
			return !c.destroyed && c.gameObject.active && (!(c is Behaviour b) || b.enabled);
		}

		static void Call(Component c, string method)
		{
			if (c.destroyed) return;
			MethodInfo m = c.GetType().GetMethod(method, AnyInstance, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void Resume(Routine r)
		{
			routines.Remove(r);
			if (r.owner.destroyed || !r.body.MoveNext()) return;
			r.due = time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(r);
		}

		internal static void DestroyAt(Object obj, float delay)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, time + delay));
		}

		static void Remove(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject gameObject = (GameObject)obj;
			objects.Remove(gameObject);
			gameObject.components.ForEach(c => c.destroyed = true);
			gameObject.transform.children.ToList().ForEach(child => Remove(child.gameObject));
			gameObject.transform.parent = null;
		}
	}
}
