/*
 * Runs the pre-race countdown. The first frame DesInFo.InFo1 is true, Update latches GameCanGo and
 * starts getReady. getReady waits one second, plays CollectSound, shows countdown3 for 1.2 seconds
 * and countdown2 for one second, then sets StartCanGo2 and hides the image. OnGUI draws the
 * current texture in 800x480 virtual units.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameStart : MonoBehaviour
{
	public Texture2D countdown3;

	public Texture2D countdown2;

	public Vector2 pos;

	public Vector2 size;

	public Texture2D progressBarEmpty;

	public Vector2 Button1Pos;

	public Vector2 Button1Size;

	private Texture2D countdown;

	private bool showCountdown;

	[NonSerialized]
	public static bool StartCanGo2;

	public AudioClip CollectSound;

	private float baseW;

	private float baseH;

	private Vector3 scale;

	public bool InFoOk;

	public bool InO;

	[NonSerialized]
	public static bool GameCanGo;

	public GameStart()
	{
		pos = new Vector2(20f, 40f);
		size = new Vector2(60f, 20f);
		Button1Pos = new Vector2(0.5f, 0.5f);
		Button1Size = new Vector2(0.5f, 0.5f);
		baseW = 800;
		baseH = 480;
	}

	static GameStart()
	{
		GameCanGo = false;
	}

	public virtual void Awake()
	{
		// The z scale of 1 leaves depth unchanged in Matrix4x4.Scale. For example, a 1280x720
		// screen gives (1.6, 1.5, 1).
		scale = new Vector3(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH, 1);
	}

	public virtual void Start()
	{
		StartCanGo2 = false;
		// Statics survive scene loads, so both flags are cleared here for each new scene.
		GameCanGo = false;
	}

	public virtual void Update()
	{
		// GameCanGo latches, so the countdown coroutine starts only once per scene.
		if (!GameCanGo && DesInFo.InFo1)
		{
			GameCanGo = true;
			InO = true;
			StartCoroutine(getReady());
		}
	}

	public virtual IEnumerator getReady()
	{
		yield return new WaitForSeconds(1);
		showCountdown = true;
		audio.PlayOneShot(CollectSound);
		audio.volume = 0.5f;
		countdown = countdown3;
		yield return new WaitForSeconds(1.2f);
		countdown = countdown2;
		yield return new WaitForSeconds(1);
		// StartCanGo2 is set only after the last countdown image has shown for its full second;
		// Hbar reads it.
		StartCanGo2 = true;
		showCountdown = false;
	}

	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.Scale(scale);
		if (showCountdown)
		{
			GUI.DrawTexture(new Rect(Button1Pos.x - Button1Size.x / 2, Button1Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), countdown);
		}
	}

	public virtual void Main()
	{
	}
}
