/*
 * Draws a progress bar on an 800x480 virtual screen from the static progress, which starts at 0 in
 * each scene. The background switches from progressBarEmpty to progressBarEmpty2 above 0.5. The
 * full bar's width is size.x times progress clamped to 0..1. Once progress reaches 1 before a win,
 * Update sets Crack.CrackOver.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Hbar : MonoBehaviour
{
	[NonSerialized]
	public static float progress;

	public float Look;

	public float Times;

	public float TimeOk;

	public Vector2 pos;

	public Vector2 size;

	public Texture2D progressBarEmpty;

	public Texture2D progressBarFull;

	public Texture2D progressBarEmpty2;

	private float baseW;

	private float baseH;

	private Vector2 scale;

	public bool test;

	[NonSerialized]
	public static int FaceC;

	public Hbar()
	{
		pos = new Vector2(20f, 40f);
		size = new Vector2(60f, 20f);
		baseW = 800;
		baseH = 480;
	}

	static Hbar()
	{
		progress = 0;
		FaceC = 0;
	}

	public virtual void Start()
	{
		// Times is the reciprocal of TimeOk, so Look equals progress times TimeOk. For example,
		// TimeOk 20 gives Times 0.05, and progress 0.5 then gives Look 10. A TimeOk of zero makes
		// Times infinite.
		Times = 1 / TimeOk;
		progress = 0;
	}

	public virtual void Awake()
	{
		scale = new Vector2(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH);
	}

	public virtual void OnGUI()
	{
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		// At exactly 0.5 neither background texture is drawn.
		if (!(progress >= 0.5f))
		{
			// The negative width draws leftward from pos.x, so the bar grows toward smaller x.
			GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x, size.y), progressBarEmpty);
		}
		if (!(progress <= 0.5f))
		{
			GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x, size.y), progressBarEmpty2);
		}
		GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x * Mathf.Clamp01(progress), size.y), progressBarFull);
	}

	public virtual void Update()
	{
		if (!An.Win)
		{
			Look = progress / Times;
		}
		if (!(progress >= 1) && !Crack.CrackOver && !An.Win && !GameButton.PauseOk && GameStart.StartCanGo2)
		{
		}
		// Setting CrackOver also stops Foward from accepting input.
		if (!An.Win && !Crack.CrackOver && !(progress < 1))
		{
			Crack.CrackOver = true;
		}
	}

	public virtual void Main()
	{
	}
}
