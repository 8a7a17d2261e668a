/*
 * Flips the static ChangeOk each time CButton is touched while An.GetCar is set. cantouch blocks
 * further flips until a touch ends over the button, so a held finger toggles only once, and the
 * second branch cannot undo the first in the same pass. Foward reads ChangeOk to make F fall
 * instead of rise.
 */
using System;
using UnityEngine;

[Serializable]
public class GearChange : MonoBehaviour
{
	public GUITexture CButton;

	[NonSerialized]
	public static bool ChangeOk;

	public bool cantouch;

	public GearChange()
	{
	}

	public virtual void Start()
	{
		ChangeOk = false;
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
					if (CButton.HitTest(touch.position))
					{
						if (!ChangeOk && !cantouch)
						{
							ChangeOk = true;
							cantouch = true;
						}
						if (ChangeOk && !cantouch)
						{
							ChangeOk = false;
							cantouch = true;
						}
					}
					if (Input.GetTouch(i).phase == TouchPhase.Ended && CButton.HitTest(touch.position))
					{
						cantouch = false;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
