/*
 * Drives the player character's animation, on-screen buttons and round-end flow. Each frame,
 * Update reads static flags from this class and from S3, GearChange, Crack, ParkCoundown and
 * GameStart, then picks an animation. OnGUI draws the enter-car and exit-car buttons, which set
 * the shared static flags GetCar, InOk, OutOk and OutAn. Start resets those statics, because C#
 * static fields keep their values across scene loads. Win, Timer, ManDead and Crack.CrackOver each
 * end the round and lead to AD, which loads an interstitial ad and then sets MenuCan.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class An : MonoBehaviour
{
	public float WalkAnimSpeed;

	public float RunAnimSpeed;

	public float TurnAnimSpeed;

	public float TurnBlendTime;

	public float WinAnimSpeed;

	public float WinBlendTime;

	public float IdleBlendTime;

	public float IdleAnimSpeed;

	public float AttackBlendTime;

	public Vector2 ButtonMMPos;

	public Vector2 ButtonMMSize;

	public Vector2 ButtonMM2Pos;

	public Vector2 ButtonMM2Size;

	public Vector2 Button1Pos;

	public Vector2 Button1Size;

	public Vector2 ButtonIntPos;

	public Vector2 ButtonIntSize;

	public GUISkin StartSkin;

	public GUISkin StartSkinN;

	public static bool Timer;

	public GUISkin StartSkin2;

	public GUISkin StartSkinMove;

	/// <summary>
	/// Stick input vector, written outside this class. Update treats either axis beyond 0.2 in
	/// magnitude as movement.
	/// </summary>
	public static Vector2 ManStick;

	public static bool OutOk;

	public static bool InOk;

	public static bool InAn;

	public static bool GetCar;

	public static bool GetCarOk;

	public static bool OpenD;

	public static bool OutAn;

	public bool ExitOk;

	public GameObject FowardGui;

	public GameObject Street;

	public GameObject Gear;

	/// <summary>
	/// Declared as object but only ever assigned bools here. AD sets it true once the post-round ad
	/// has been requested.
	/// </summary>
	public static object MenuCan;

	public static int WinInt;

	public static int WinP;

	public bool Outt;

	public static bool Win;

	public bool WinOut;

	public static bool SHOpen;

	/// <summary>
	/// baseW and baseH are the 800x480 reference layout. Awake divides the screen size by them, and
	/// OnGUI scales every button rect by the result.
	/// </summary>
	private float baseW;

	private float baseH;

	private Vector2 scale;

	public GameObject CamOff;

	public bool SoundOk;

	public AudioClip WoSound;

	public AudioClip BoSound;

	public AudioClip NoSound;

	public AudioClip DeadSound;

	public AudioClip CrackSound;

	public GameObject W;

	public GameObject L;

	public GameObject K;

	/// <summary>
	/// Guards the time-over branch in Update, so its sounds and the AD coroutine start only once.
	/// </summary>
	public bool TimeOverOk;

	public static bool OO;

	/// <summary>
	/// One-shot guard that limits the Lose crossfade to a single start.
	/// </summary>
	public bool s;

	public bool TK;

	public bool Co;

	public GameObject SH;

	public GameObject Mains;

	public bool MoveGui;

	public bool MoveGui2;

	public GameObject Fin;

	public static bool WinCan;

	public GameObject Fin2;

	/// <summary>
	/// Ensures the AD coroutine started by Win runs only once.
	/// </summary>
	public bool CanAD;

	public static bool ManDead;

	/// <summary>
	/// Per-instance latch so the death animation, sounds and Lose coroutine start only on the first
	/// frame ManDead is seen.
	/// </summary>
	public bool Dead;

	public static int AICars;

	/// <summary>
	/// Inspector defaults. IdleAnimSpeed of 0.05 plays the idle and death clips at one-twentieth
	/// speed.
	/// </summary>
	public An()
	{
		WalkAnimSpeed = 1f;
		RunAnimSpeed = 1f;
		TurnAnimSpeed = 1f;
		TurnBlendTime = 0.05f;
		WinAnimSpeed = 1f;
		WinBlendTime = 0.05f;
		IdleBlendTime = 1f;
		IdleAnimSpeed = 0.05f;
		AttackBlendTime = 0.05f;
		ButtonMMPos = new Vector2(0.5f, 0.5f);
		ButtonMMSize = new Vector2(0.5f, 0.5f);
		ButtonMM2Pos = new Vector2(0.5f, 0.5f);
		ButtonMM2Size = new Vector2(0.5f, 0.5f);
		Button1Pos = new Vector2(0.5f, 0.5f);
		Button1Size = new Vector2(0.5f, 0.5f);
		ButtonIntPos = new Vector2(0.5f, 0.5f);
		ButtonIntSize = new Vector2(0.5f, 0.5f);
		baseW = 800f;
		baseH = 480f;
	}

	static An()
	{
	}

	/// <summary>
	/// Resets the statics shared with other scripts, so a reloaded level starts with the car empty
	/// and no round result.
	/// </summary>
	public virtual void Start()
	{
		InOk = false;
		WinCan = false;
		MenuCan = false;
		Timer = false;
		SHOpen = false;
		WinInt = 0;
		WinP = 0;
		AICars = 0;
		OO = false;
		InAn = false;
		GetCar = false;
		GetCarOk = false;
		OpenD = false;
		OutOk = false;
		// PingPong becomes the default wrap mode, so looping clips bounce back and forth. The
		// one-shot clips are switched to Once just below.
		animation.wrapMode = WrapMode.PingPong;
		animation.CrossFade("IDLE");
		animation["In"].wrapMode = WrapMode.Once;
		animation["Lose"].wrapMode = WrapMode.Once;
		animation["LDEAD"].wrapMode = WrapMode.Once;
		animation["Out"].wrapMode = WrapMode.Once;
		animation["Left"].wrapMode = WrapMode.Once;
		animation["Right"].wrapMode = WrapMode.Once;
		OutAn = false;
		Win = false;
		ManDead = false;
		// The Fin and Fin2 hint objects are kept only on level 1. OnGUI destroys them there when
		// their buttons are pressed.
		if (Level1.level != 1)
		{
			UnityEngine.Object.Destroy(Fin);
			UnityEngine.Object.Destroy(Fin2);
		}
	}

	public virtual void Awake()
	{
		// A 1600x960 screen gives scale (2, 2), so a button laid out as 100 wide is drawn 200
		// wide.
		scale = new Vector2(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH);
	}

	public virtual void Update()
	{
		// Win can arrive from ParkCoundown below. CanAD keeps this ad request from restarting on
		// later frames.
		if (Win && !CanAD)
		{
			StartCoroutine_Auto(AD());
			CanAD = true;
		}
		// In the car and not steering: the car idle pose plays.
		if (!ManDead && ExitOk && !S3.S3Ok && !GearChange.ChangeOk && !Crack.CrackOver && !Win && !Timer)
		{
			animation.CrossFade("IdleCar", IdleBlendTime);
			animation["IdleCar"].speed = IdleAnimSpeed;
		}
		// A positive wheel angle scrubs the Left clip in proportion to the angle. For example, 75
		// gives normalizedTime 0.5, the pose halfway through the clip.
		if (!ManDead && ExitOk && S3.S3Ok && !(S3.wheelAngle <= 0) && !GearChange.ChangeOk && !Crack.CrackOver && !Win && !Timer)
		{
			animation["Left"].normalizedTime = S3.wheelAngle / 150;
			animation.CrossFade("Left", TurnBlendTime);
			animation["Left"].speed = TurnAnimSpeed;
		}
		// A negative angle mirrors the Left case on the Right clip. For example, -30 gives
		// normalizedTime 0.2.
		if (!ManDead && ExitOk && S3.S3Ok && !(S3.wheelAngle >= 0) && !GearChange.ChangeOk && !Crack.CrackOver && !Win && !Timer)
		{
			animation["Right"].normalizedTime = -S3.wheelAngle / 150;
			animation.CrossFade("Right", TurnBlendTime);
			animation["Right"].speed = TurnAnimSpeed;
		}
		// While GearChange.ChangeOk is set, the Back clip replaces the idle and steering poses.
		if (!ManDead && ExitOk && GearChange.ChangeOk && !Crack.CrackOver && !Win && !Timer)
		{
			animation.CrossFade("Back", TurnBlendTime);
			animation["Back"].speed = TurnAnimSpeed;
		}
		// Death runs once per life via Dead. It plays two sounds together and starts Lose, which
		// shows the lose panel after two seconds.
		if (ManDead && !Dead)
		{
			animation.CrossFade("LDEAD", IdleBlendTime);
			animation["LDEAD"].speed = IdleAnimSpeed;
			Dead = true;
			audio.PlayOneShot(DeadSound);
			audio.PlayOneShot(CrackSound);
			StartCoroutine_Auto(Lose());
		}
		// The Lose crossfade is guarded by s. Lose's own SoundOk check limits its sound and ad to
		// one run.
		if (Crack.CrackOver)
		{
			StartCoroutine_Auto(Lose());
			if (!s)
			{
				animation.CrossFade("Lose", IdleBlendTime);
				animation["Lose"].speed = IdleAnimSpeed;
				s = true;
			}
		}
		if (Timer)
		{
			K.SetActiveRecursively(true);
			if (!s) s = true;
		}
		// Time-over handling applies only when the round has not already ended by death, crash or
		// win.
		if (Timer && !ManDead && !Crack.CrackOver && !Win && !TimeOverOk)
		{
			StartCoroutine_Auto(AD());
			TimeOverOk = true;
			audio.PlayOneShot(BoSound);
			audio.PlayOneShot(NoSound);
		}
		// SoundOk is shared with Lose, so whichever ending comes first plays its sounds and the
		// other is skipped. LevelGo unlocks the next level here.
		if (Win && !SoundOk)
		{
			WinCan = true;
			LevelGo();
			SoundOk = true;
			audio.PlayOneShot(WoSound);
			audio.PlayOneShot(BoSound);
		}
		// A ParkCoundown count of 4 or more is what declares the win.
		if (ParkCoundown.CoundownOk2 >= 4) Win = true;
		// The victory pose waits for GameStart.StartCanGo2. WinOut makes the exit-car steps run
		// once, and setting OutAn plays the Out clip.
		if (Win && GameStart.StartCanGo2)
		{
			W.SetActiveRecursively(true);
			animation.CrossFade("Win", WinBlendTime);
			animation["Win"].speed = WinAnimSpeed;
			if (!WinOut)
			{
				InOk = false;
				StartCoroutine_Auto(WinGo());
				OutAn = true;
				OpenD = false;
				WinOut = true;
				OutOk = false;
				GetCar = false;
				GetCarOk = false;
			}
		}
		// Runs every frame. It swaps between the driving controls and the on-foot UI according to
		// whether the player is in the car.
		if (GetCar)
		{
			FowardGui.SetActiveRecursively(true);
			Street.SetActiveRecursively(true);
			Gear.SetActiveRecursively(true);
			SH.SetActiveRecursively(false);
			Mains.SetActiveRecursively(false);
			CamOff.SetActiveRecursively(true);
		}
		else
		{
			FowardGui.SetActiveRecursively(false);
			Street.SetActiveRecursively(false);
			Gear.SetActiveRecursively(false);
			SH.SetActiveRecursively(true);
			Mains.SetActiveRecursively(true);
			CamOff.SetActiveRecursively(false);
		}
		// InAn is a one-frame trigger set by the enter button. Clearing it keeps the In clip from
		// restarting.
		if (InAn)
		{
			animation.Play("In");
			InAn = false;
		}
		// OutAn stays true until OutCar clears it two seconds later.
		if (OutAn)
		{
			animation.Play("Out");
			StartCoroutine_Auto(OutCar());
		}
		// Movement counts if either axis exceeds the 0.2 dead zone. For example, (0.1, 0.3) walks
		// and (0.1, -0.15) idles. Run and walk share the RUN clip and differ only in speed.
		if (GameStart.StartCanGo2 && !GameButton.PauseOk && !GetCar && !OutAn && !Win) if (Mathf.Abs(ManStick.y) > 0.2f || !(Mathf.Abs(ManStick.x) <= 0.2f))
			{
				if (Input.GetButton("Run"))
				{
					animation.CrossFade("RUN");
					animation["RUN"].speed = RunAnimSpeed;
					if (!(ManStick.y >= -0.2f)) animation["RUN"].speed = RunAnimSpeed;
				}
				else if (!ManDead)
				{
					animation.CrossFade("RUN");
					animation["RUN"].speed = WalkAnimSpeed;
				}
			}
			else if (!ManDead) animation.CrossFade("IDLE");
	}

	/// <summary>
	/// The two waits are one second each. MenuCan turns true two seconds after the call, with the
	/// interstitial requested in between.
	/// </summary>
	public virtual IEnumerator AD()
	{
		yield return new WaitForSeconds(1f);
		AdmobAdAndroid.Instance().LoadInterstitialAd(false);
		yield return new WaitForSeconds(1f);
		MenuCan = true;
	}

	/// <summary>
	/// Shows the lose panel L after two seconds. The ad and sound are skipped if Win or an earlier
	/// Lose already set SoundOk.
	/// </summary>
	public virtual IEnumerator Lose()
	{
		yield return new WaitForSeconds(2f);
		L.SetActiveRecursively(true);
		if (!SoundOk)
		{
			StartCoroutine_Auto(AD());
			SoundOk = true;
			audio.PlayOneShot(BoSound);
		}
	}

	/// <summary>
	/// Buttons are laid out in 800x480 units and centered on their Pos values. On level 1, the two
	/// extra buttons each destroy their hint object once.
	/// </summary>
	public virtual void OnGUI()
	{
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		GUI.skin = StartSkinMove;
		if (Level1.level == 1 && !MoveGui)
		{
			if (GUI.Button(new Rect(ButtonMMPos.x - ButtonMMSize.x / 2, ButtonMMPos.y - ButtonMMSize.y / 2, ButtonMMSize.x, ButtonMMSize.y), String.Empty))
			{
				MoveGui = true;
				UnityEngine.Object.Destroy(Fin);
			}
		}
		if (Level1.level == 1 && !MoveGui2 && GUI.Button(new Rect(ButtonMM2Pos.x - ButtonMM2Size.x / 2, ButtonMM2Pos.y - ButtonMM2Size.y / 2, ButtonMM2Size.x, ButtonMM2Size.y), String.Empty))
		{
			MoveGui2 = true;
			UnityEngine.Object.Destroy(Fin2);
		}
		GUI.skin = StartSkinN;
		// Enter-car button. It sets the in-car flags and starts EnableExit, so the exit button and
		// in-car poses wait two seconds for the In clip.
		if (InOk && !OutOk && !Outt && !Win && !Timer && !ManDead && !Crack.CrackOver)
		{
			GUI.skin = StartSkin;
			if (GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2, Button1Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), String.Empty))
			{
				OO = true;
				OpenD = true;
				InOk = false;
				InAn = true;
				GetCar = true;
				OutOk = true;
				Outt = true;
				StartCoroutine_Auto(EnableExit());
			}
		}
		// Exit-car button. Outt stays true until CanOut clears it two seconds later, which keeps
		// the enter button hidden until the Out clip has played.
		if (OutOk && ExitOk && !Win && !Timer && !ManDead && !Crack.CrackOver)
		{
			GUI.skin = StartSkin2;
			if (GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2, Button1Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), String.Empty))
			{
				OO = false;
				InOk = false;
				OutOk = false;
				GetCar = false;
				GetCarOk = false;
				OutAn = true;
				OpenD = false;
				ExitOk = false;
				StartCoroutine_Auto(CanOut());
			}
		}
		// Raises OPENAU.CanOpenSh. TK blocks the button for 2.5 seconds through TKK.
		if (SHOpen && !OPENAU.CanOpenSh && !Co && !TK && GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2, Button1Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), String.Empty))
		{
			OPENAU.CanOpenSh = true;
			TK = true;
			StartCoroutine_Auto(TKK());
			StartCoroutine_Auto(Cok());
		}
		if (SHOpen && !OPENAU.CanOpenSh && !Co && !TK && GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2, Button1Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), String.Empty))
		{
			OPENAU.CanOpenSh = true;
			TK = true;
			StartCoroutine_Auto(TKK());
			StartCoroutine_Auto(Cok());
		}
	}

	public virtual IEnumerator TKK()
	{
		yield return new WaitForSeconds(2.5f);
		TK = false;
	}

	public virtual IEnumerator Cok()
	{
		yield return new WaitForSeconds(2f);
		Co = false;
	}

	public virtual IEnumerator WinGo()
	{
		yield return new WaitForSeconds(2f);
	}

	public virtual IEnumerator CanOut()
	{
		yield return new WaitForSeconds(2f);
		Outt = false;
	}

	public virtual IEnumerator OutCar()
	{
		yield return new WaitForSeconds(2f);
		OutAn = false;
		Open.OutS = false;
	}

	public virtual IEnumerator EnableExit()
	{
		yield return new WaitForSeconds(2f);
		ExitOk = true;
	}

	/// <summary>
	/// An object tagged Gr kills the player, unless a crash has already ended the round.
	/// </summary>
	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "Gr" && !Crack.CrackOver)
		{
			ManDead = true;
			print("Adasdasdassd");
		}
	}

	public virtual IEnumerator IEEEE()
	{
		yield return new WaitForSeconds(2f);
		L.SetActiveRecursively(true);
		if (!SoundOk)
		{
			StartCoroutine_Auto(AD());
			SoundOk = true;
			audio.PlayOneShot(BoSound);
		}
	}

	/// <summary>
	/// Unlocks the level after the current one by setting its LoadStage flag to 1. For example,
	/// level 5 sets level6go. Levels outside 1 to 39 unlock nothing.
	/// </summary>
	public virtual void LevelGo()
	{
		if (Level1.level == 1) LoadStage.level2go = 1;
		if (Level1.level == 2) LoadStage.level3go = 1;
		if (Level1.level == 3) LoadStage.level4go = 1;
		if (Level1.level == 4) LoadStage.level5go = 1;
		if (Level1.level == 5) LoadStage.level6go = 1;
		if (Level1.level == 6) LoadStage.level7go = 1;
		if (Level1.level == 7) LoadStage.level8go = 1;
		if (Level1.level == 8) LoadStage.level9go = 1;
		if (Level1.level == 9) LoadStage.level10go = 1;
		if (Level1.level == 10) LoadStage.level11go = 1;
		if (Level1.level == 11) LoadStage.level12go = 1;
		if (Level1.level == 12) LoadStage.level13go = 1;
		if (Level1.level == 13) LoadStage.level14go = 1;
		if (Level1.level == 14) LoadStage.level15go = 1;
		if (Level1.level == 15) LoadStage.level16go = 1;
		if (Level1.level == 16) LoadStage.level17go = 1;
		if (Level1.level == 17) LoadStage.level18go = 1;
		if (Level1.level == 18) LoadStage.level19go = 1;
		if (Level1.level == 19) LoadStage.level20go = 1;
		if (Level1.level == 20) LoadStage.level21go = 1;
		if (Level1.level == 21) LoadStage.level22go = 1;
		if (Level1.level == 22) LoadStage.level23go = 1;
		if (Level1.level == 23) LoadStage.level24go = 1;
		if (Level1.level == 24) LoadStage.level25go = 1;
		if (Level1.level == 25) LoadStage.level26go = 1;
		if (Level1.level == 26) LoadStage.level27go = 1;
		if (Level1.level == 27) LoadStage.level28go = 1;
		if (Level1.level == 28) LoadStage.level29go = 1;
		if (Level1.level == 29) LoadStage.level30go = 1;
		if (Level1.level == 30) LoadStage.level31go = 1;
		if (Level1.level == 31) LoadStage.level32go = 1;
		if (Level1.level == 32) LoadStage.level33go = 1;
		if (Level1.level == 33) LoadStage.level34go = 1;
		if (Level1.level == 34) LoadStage.level35go = 1;
		if (Level1.level == 35) LoadStage.level36go = 1;
		if (Level1.level == 36) LoadStage.level37go = 1;
		if (Level1.level == 37) LoadStage.level38go = 1;
		if (Level1.level == 38) LoadStage.level39go = 1;
		if (Level1.level == 39) LoadStage.level40go = 1;
	}

	public virtual void Main()
	{
	}
}
