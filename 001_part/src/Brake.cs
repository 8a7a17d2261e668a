/*
 * While the player is in the car, scans every touch against StopButton and publishes the held
 * state as brakeOk and BOk. BrakeChange reads BOk.
 */
using System;
using UnityEngine;

[Serializable]
public class Brake : MonoBehaviour
{
	public GUITexture StopButton;

	public static int brakeOk;

	public static bool BOk;

	public Brake()
	{
	}

	public virtual void Start()
	{
		brakeOk = 0;
		BOk = false;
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
					if (StopButton.HitTest(touch.position))
					{
						brakeOk = 1;
						BOk = true;
					}
					// An ending touch also passes the check above, so this reset runs after it in
					// the same pass and leaves the brake released.
					if (Input.GetTouch(i).phase == TouchPhase.Ended && StopButton.HitTest(touch.position))
					{
						brakeOk = 0;
						BOk = false;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
