/*
 * Marks a parking goal as reached once all four corner sensors report Park contact at the same
 * time. Each ApplyDamage handler stores one sensor's flag. The first frame all four hold, Update
 * hides Green, increments An.WinP, plays OutSound and reparents this object under other. It then
 * sends ApplyDamageO upward and starts RemovePassenger.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class GOALGO : MonoBehaviour
{
	public bool Park;

	public bool PP;

	public bool Rdd;

	public bool Ldd;

	public bool RUU;

	public bool LUU;

	public GameObject Green;

	public AudioClip InSound;

	public AudioClip OutSound;

	public GameObject Bmans;

	public GameObject other;

	[NonSerialized]
	public static bool CanDown;

	public GOALGO()
	{
	}

	public virtual void Start()
	{
		CanDown = false;
	}

	public virtual void Update()
	{
		// Park latches, so this block runs only once even while the four flags stay true.
		if (Rdd && Ldd && RUU && LUU && !Park)
		{
			Green.SetActiveRecursively(false);
			An.WinP++;
			print("GO");
			Park = true;
			BOpen.b = false;
			BMAN.CanUp = false;
			audio.PlayOneShot(OutSound);
			CanDown = true;
			transform.parent = other.transform;
			SendMessageUpwards("ApplyDamageO", true);
			StartCoroutine(RemovePassenger());
		}
	}

	public virtual void ApplyDamageGRD(bool Rd)
	{
		if (Rd)
		{
			Rdd = true;
		}
		else
		{
			Rdd = false;
		}
	}

	public virtual void ApplyDamageGLD(bool Ld)
	{
		if (Ld)
		{
			Ldd = true;
		}
		else
		{
			Ldd = false;
		}
	}

	public virtual void ApplyDamageGLU(bool LU)
	{
		if (LU)
		{
			LUU = true;
		}
		else
		{
			LUU = false;
		}
	}

	public virtual void ApplyDamageGRU(bool RU)
	{
		if (RU)
		{
			RUU = true;
		}
		else
		{
			RUU = false;
		}
	}

	/// <summary>
	/// CanDown stays true for the two seconds before Bmans is destroyed, then clears.
	/// </summary>
	public virtual IEnumerator RemovePassenger()
	{
		yield return new WaitForSeconds(2);
		Destroy(Bmans);
		CanDown = false;
	}

	public virtual void Main()
	{
	}
}
