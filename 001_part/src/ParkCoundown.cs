using System;
using UnityEngine;

// On the Coun object, which GoCoundown shows while the car stands in the spot: counts the whole
// seconds of game time since it was last shown.
[Serializable]
public class ParkCoundown : MonoBehaviour
{
	[NonSerialized]
	public static int CoundownOk;

	[NonSerialized]
	public static int CoundownOk2;

	public float Seconds;

	public virtual void OnEnable()
	{
		Seconds = 0;
	}

	public virtual void Update()
	{
		Seconds += Time.deltaTime;
		if (Seconds >= 1)
		{
			Seconds -= 1;
			CoundownOk++;
		}
		CoundownOk2 = CoundownOk;
	}
}
