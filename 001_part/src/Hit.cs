/*
 * Sets the static HitOk while a touch is over StopButton and KillSo.KillMan is true, and clears it
 * when a touch ends over the button. Start and the static constructor reset it because statics
 * persist across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class Hit : MonoBehaviour
{
	public GUITexture StopButton;

	[NonSerialized]
	public static bool HitOk;

	public Hit()
	{
	}

	static Hit()
	{
		HitOk = false;
	}

	public virtual void Start()
	{
		HitOk = false;
	}

	public virtual void Update()
	{
		if (KillSo.KillMan)
		{
			int touchCount = Input.touchCount;
			if (touchCount > 0)
			{
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (StopButton.HitTest(touch.position))
					{
						HitOk = true;
					}
					if (Input.GetTouch(i).phase == TouchPhase.Ended && StopButton.HitTest(touch.position))
					{
						HitOk = false;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
