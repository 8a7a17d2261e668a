/*
 * Holds one static flag, OutS, which Start clears to false.
 */
using System;
using UnityEngine;

[Serializable]
public class Open : MonoBehaviour
{
	[NonSerialized]
	public static bool OutS;

	public virtual void Start()
	{
		OutS = false;
	}
}
