using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a fresh run of the game: an empty scene, no input, and the scripts' statics unset.
public abstract class Scene
{
	protected Scene()
	{
		Host.Reset();
		foreach (FieldInfo field in typeof(An).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
			if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		AdmobAdAndroid.Instance().interstitials = 0;
	}

	protected static T Make<T>(string tag = "Untagged") where T : Component, new()
	{
		return new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();
	}

	protected static void Tap(Vector2 button)
	{
		Host.Click(button.x, button.y);
		Host.Frame();
	}

	protected static void Touch(Rect button, TouchPhase phase)
	{
		Host.SetTouches(new Touch { position = Centre(button), phase = phase });
		Host.Frame();
	}

	protected static Vector2 Centre(Rect button)
	{
		return new Vector2(button.x + button.width / 2, button.y + button.height / 2);
	}

	// The button or texture that the last frame drew with that text or image, if any.
	protected static GUI.Drawn Drawing(string name)
	{
		return Host.lastDrawn.FirstOrDefault(d => d.text == name || d.image != null && d.image.name == name);
	}

	protected static bool Drawn(string name)
	{
		return Drawing(name) != null;
	}

	protected static string[] Played(Component c)
	{
		return c.GetComponent<AudioSource>().played.Select(clip => clip.name).ToArray();
	}
}

// Runs host code when the scene's Start calls have reset the scripts' statics: the part of a level that
// sets the inputs which are not in this code.
public class Inputs : MonoBehaviour
{
	public Action start;

	void Start()
	{
		start();
	}
}
