/*
 * Tracks a held on-screen button through static flags that other scripts read. While a touch is
 * over StopButton and An.Win, Crack.CrackOver and An.Timer are all false, FOk and FowardOk are set
 * and F grows by frame time. When GearChange.ChangeOk is set, F instead falls at a third of that
 * rate. A touch that ends over the button clears all three.
 */
using System;
using UnityEngine;

[Serializable]
public class Foward : MonoBehaviour
{
	public GUITexture StopButton;

	[NonSerialized]
	public static bool FowardOk;

	[NonSerialized]
	public static bool FOk;

	[NonSerialized]
	public static float F;

	public Foward()
	{
	}

	public virtual void Start()
	{
		// Static fields keep their values across scene loads, so Start resets them for each scene.
		F = 0;
		FowardOk = false;
		FOk = false;
	}

	public virtual void Update()
	{
		if (An.GetCar)
		{
			int touchCount = Input.touchCount;
			if (touchCount > 0)
			{
				for (int i = 0; i < touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (StopButton.HitTest(touch.position) && !An.Win && !Crack.CrackOver && !An.Timer)
					{
						FOk = true;
						FowardOk = true;
						if (!GearChange.ChangeOk)
						{
							F += Time.deltaTime;
						}
						if (GearChange.ChangeOk)
						{
							F -= Time.deltaTime / 3;
						}
					}
					// The reset runs after the increment for the same touch, so F is zero on the
					// frame the finger lifts.
					if (Input.GetTouch(i).phase == TouchPhase.Ended && StopButton.HitTest(touch.position))
					{
						FowardOk = false;
						F = 0;
						FOk = false;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
