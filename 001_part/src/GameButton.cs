/*
 * Opens the pause menu. Escape or a touch on RetryButton sets PauseOk, but only while FAn.ApeDead,
 * KillSo.KillAn and FAn.Win are all false. Update shows or hides PauseGui to match PauseOk every
 * frame. PauseS stops a held touch from replaying PauseSound each frame, and GameMenu's Resume
 * button clears both flags.
 */
using System;
using UnityEngine;

[Serializable]
public class GameButton : MonoBehaviour
{
	public GUITexture RetryButton;

	[NonSerialized]
	public static bool PauseOk;

	public GameObject PauseGui;

	public AudioClip PauseSound;

	[NonSerialized]
	public static bool PauseS;

	public GameButton()
	{
	}

	static GameButton()
	{
		PauseS = false;
	}

	public virtual void Start()
	{
		PauseOk = false;
		PauseS = false;
	}

	public virtual void Update()
	{
		if (PauseOk)
		{
			PauseGui.SetActiveRecursively(true);
		}
		if (!PauseOk)
		{
			PauseGui.SetActiveRecursively(false);
		}
		if (!FAn.ApeDead && !KillSo.KillAn && !FAn.Win)
		{
			if (Input.GetKeyDown("escape"))
			{
				PauseOk = true;
				audio.PlayOneShot(PauseSound);
			}
			int touchCount = Input.touchCount;
			if (touchCount > 0)
			{
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (RetryButton.HitTest(touch.position))
					{
						if (!PauseS)
						{
							audio.PlayOneShot(PauseSound);
							PauseS = true;
						}
						PauseOk = true;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
