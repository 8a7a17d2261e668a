/*
 * Draws the in-game IMGUI menu on an 800x480 virtual screen scaled to the real one. A counter
 * button always shows FAn.AIMan/FAn.AIManG in KMode, or FAn.Keys/FAn.KeysG otherwise. On a win,
 * loss, timeout or pause, Menu and Retry buttons appear once FAn.MenuCan is true, and a Resume
 * button appears while paused. After a win, Next moves Menu1.levelgo forward by one, and WinGo
 * ensures each win advances only once.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class GameMenu : MonoBehaviour
{
	public Texture2D MenuGui;

	public Texture2D RetryGui;

	public Texture2D NextGui;

	public Texture2D ResumeGui;

	/// <summary>
	/// Positions are button centres in 800x480 virtual units; each Rect subtracts half the size
	/// from the position.
	/// </summary>
	public Vector2 Button1Pos;

	public Vector2 Button2Pos;

	public Vector2 Button3Pos;

	public Vector2 Button4Pos;

	public Vector2 Button5Pos;

	/// <summary>
	/// Set only from FAn.Win in Update and cleared by each Next step, so it acts as a one-shot
	/// permission to advance.
	/// </summary>
	[NonSerialized]
	public static bool WinGo;

	public Vector2 Button1Size;

	public Vector2 Button2Size;

	public Vector2 Button5Size;

	public GUISkin StartSkin;

	public GUISkin StartSkin2;

	private float baseW;

	private float baseH;

	private Vector2 scale;

	public GameMenu()
	{
		Button1Pos = new Vector2(0.5f, 0.5f);
		Button2Pos = new Vector2(0.5f, 0.5f);
		Button3Pos = new Vector2(0.5f, 0.5f);
		Button4Pos = new Vector2(0.5f, 0.5f);
		Button5Pos = new Vector2(0.5f, 0.5f);
		Button1Size = new Vector2(0.5f, 0.5f);
		Button2Size = new Vector2(0.5f, 0.5f);
		Button5Size = new Vector2(0.5f, 0.5f);
		// Reference resolution. For example, a 1600x960 screen gives a scale of (2, 2), so a
		// centre at (400, 240) lands in the middle of the real screen.
		baseW = 800;
		baseH = 480;
	}

	static GameMenu()
	{
		WinGo = false;
	}

	public virtual void Start()
	{
		// Statics keep their values across LoadLevel, so each scene starts with WinGo false.
		WinGo = false;
	}

	public virtual void Update()
	{
		if (FAn.Win)
		{
			WinGo = true;
		}
	}

	public virtual void Awake()
	{
		// parseFloat makes the division floating point rather than integer. The scale is computed
		// once in Awake, so a later resolution change is not picked up.
		scale = new Vector2(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH);
	}

	public virtual void OnGUI()
	{
		// Scaling around the origin maps every later virtual Rect onto the real screen, so it must
		// come before any control is drawn.
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		// StartSkin2 styles the counter. The skin becomes StartSkin only when MenuCan passes the
		// check below, so Resume can be drawn with StartSkin2 on the pass that first sets MenuCan.
		GUI.skin = StartSkin2;
		if (FAn.KMode)
		{
			// The click branches are empty, so the counter button only displays the count; the
			// leading string.Empty makes the whole expression a string concatenation.
			if (GUI.Button(new Rect(Button5Pos.x - Button5Size.x / 2, Button5Pos.y - Button5Size.y / 2, Button5Size.x, Button5Size.y), string.Empty + FAn.AIMan + "/" + FAn.AIManG))
			{
			}
		}
		else if (GUI.Button(new Rect(Button5Pos.x - Button5Size.x / 2, Button5Pos.y - Button5Size.y / 2, Button5Size.x, Button5Size.y), string.Empty + FAn.Keys + "/" + FAn.KeysG))
		{
		}
		if (FAn.Win || FAn.ApeDead || FAn.Timer || GameButton.PauseOk)
		{
			// Menu and Retry need FAn.MenuCan to be true; in the pause case the branch below sets
			// it, so they appear from the next OnGUI pass.
			if (RuntimeServices.EqualityOperator(FAn.MenuCan, true))
			{
				GUI.skin = StartSkin;
				if (GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2, Button1Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), MenuGui))
				{
					Application.LoadLevel("Menu");
				}
			}
			// Retry reuses Button1Size at Button2Pos, so it matches the Menu button's size.
			// Reloading preload leaves Menu1.levelgo unchanged.
			if (RuntimeServices.EqualityOperator(FAn.MenuCan, true) && GUI.Button(new Rect(Button2Pos.x - Button1Size.x / 2, Button2Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), RetryGui))
			{
				Application.LoadLevel("preload");
			}
			// Pause controls are shown only when no end state holds, so a win or loss while paused
			// hides Resume.
			if (GameButton.PauseOk && !FAn.Win && !FAn.ApeDead && !FAn.Timer)
			{
				FAn.MenuCan = true;
				if (GUI.Button(new Rect(Button4Pos.x - Button2Size.x / 2, Button4Pos.y - Button2Size.y / 2, Button2Size.x, Button2Size.y), ResumeGui))
				{
					// Resume clears all three flags, which hides Menu and Retry again; GameButton
					// hides PauseGui on its next Update.
					FAn.MenuCan = false;
					GameButton.PauseOk = false;
					GameButton.PauseS = false;
				}
			}
		}
		if (FAn.Win && RuntimeServices.EqualityOperator(FAn.MenuCan, true) && GUI.Button(new Rect(Button3Pos.x - Button1Size.x / 2, Button3Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), NextGui))
		{
			// Each step tests WinGo and clears it before loading, so every later check in this
			// chain fails and levelgo moves by exactly one. For example, 3 becomes 4, and the
			// checks for 4 onward then see WinGo false.
			if (Menu1.levelgo == 1 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 2;
				print("GOod");
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 2 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 3;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 3 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 4;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 4 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 5;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 5 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 6;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 6 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 7;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 7 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 8;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 8 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 9;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 9 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 10;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 10 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 11;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 11 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 12;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 12 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 13;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 13 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 14;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 14 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 15;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 15 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 16;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 16 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 17;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 17 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 18;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 18 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 19;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 19 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 20;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 20 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 21;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 21 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 22;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 22 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 23;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 23 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 24;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 24 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 25;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 25 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 26;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 26 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 27;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 27 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 28;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 28 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 29;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 29 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 30;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 30 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 31;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 31 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 32;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 32 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 33;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 33 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 34;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 34 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 35;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 35 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 36;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 36 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 37;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 37 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 38;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 38 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 39;
				Application.LoadLevel("preload");
			}
			if (Menu1.levelgo == 39 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 40;
				Application.LoadLevel("preload");
			}
			// Level 40 is the last step: levelgo becomes 41 and the Menu scene loads instead of
			// preload. A levelgo outside 1 to 40 matches no check, so Next does nothing.
			if (Menu1.levelgo == 40 && WinGo)
			{
				WinGo = false;
				Menu1.levelgo = 41;
				Application.LoadLevel("Menu");
			}
		}
	}

	public virtual void Main()
	{
	}
}
