// A plain stand-in for the Unity engine (Unity cannot run here): the objects and components that the
// scripts use, with only the members that they call. Host runs them frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj != null) Host.DestroyAt(obj, t);
		}

		// A copy of a GameObject, its components and its children, placed at position and rotation.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public int layer;

		public Transform transform;

		public bool active = true;

		internal readonly List<Component> components = new List<Component>();

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.SetActiveRecursively(state);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// This object first, then its children depth first; only active objects count.
		public T GetComponentInChildren<T>() where T : Component
		{
			if (!active) return null;
			return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(o => o.active && o.tag == tag).ToArray();
		}

		// Calls the method of that name, public or not, on every component, with value if it takes one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethods(Host.AnyInstance).FirstOrDefault(m => m.Name == methodName && Fits(m.GetParameters(), value));
				if (method != null) method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}

		static bool Fits(ParameterInfo[] parameters, object value)
		{
			if (parameters.Length == 0) return true;
			Type type = parameters[0].ParameterType;
			return parameters.Length == 1 && (value == null ? !type.IsValueType : type.IsInstanceOfType(value));
		}

		internal GameObject Copy()
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Where(c => !(c is Transform)))
			{
				copy.components.Add(component.CloneFor(copy));
			}
			foreach (Transform child in transform.children) child.gameObject.Copy().transform.parent = copy.transform;
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awoken;

		internal bool started;

		internal bool wasEnabled;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public Animation animation => GetComponent<Animation>();

		public AudioSource audio => GetComponent<AudioSource>();

		public GUITexture guiTexture => GetComponent<GUITexture>();

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// The message goes to this object, then to each of its parents.
		public void SendMessageUpwards(string methodName, object value)
		{
			for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, value);
		}

		internal Component CloneFor(GameObject owner)
		{
			Component clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			clone.awoken = clone.started = clone.wasEnabled = false;
			return clone;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs the coroutine to its first yield at once; Host resumes it when its wait has run out.
		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			Host.Resume(new Host.Routine { owner = this, body = routine });
		}

		public void StartCoroutine_Auto(System.Collections.IEnumerator routine)
		{
			StartCoroutine(routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public readonly List<Transform> children = new List<Transform>();

		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Mesh : Object
	{
		Vector3[] points = new Vector3[0];

		// Copied out and in, as Unity does.
		public Vector3[] vertices
		{
			get { return (Vector3[])points.Clone(); }
			set { points = (Vector3[])value.Clone(); }
		}

		// Bounds serve a renderer's culling, and this stand-in has no renderer: nothing to recalculate.
		public void RecalculateBounds()
		{
		}
	}

	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public string name;

		public float speed = 1f;

		public WrapMode wrapMode;

		public float normalizedTime;
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;

		// The clip that the last Play or CrossFade started.
		public string playing;

		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state)) states[name] = state = new AnimationState { name = name, wrapMode = wrapMode };
				return state;
			}
		}

		public void Play(string animation)
		{
			playing = animation;
		}

		public void CrossFade(string animation, float fadeLength = 0.3f)
		{
			playing = animation;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		// Every clip played, in order.
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;

		// The rectangle that the texture covers on the screen, in pixels.
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;

		public Vector3 normal;
	}

	public class Collision
	{
		public GameObject gameObject;

		public Vector3 relativeVelocity;

		public ContactPoint[] contacts = new ContactPoint[0];
	}
}
