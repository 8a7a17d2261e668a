/*
 * Holds two static flags, KillAn and KillMan, which Start clears to false.
 */
using System;
using UnityEngine;

[Serializable]
public class KillSo : MonoBehaviour
{
	[NonSerialized]
	public static bool KillAn;

	[NonSerialized]
	public static bool KillMan;

	public virtual void Start()
	{
		KillAn = false;
		KillMan = false;
	}
}
