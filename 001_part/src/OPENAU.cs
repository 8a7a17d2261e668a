/*
 * Holds one static flag, CanOpenSh, which Start clears to false.
 */
using System;
using UnityEngine;

[Serializable]
public class OPENAU : MonoBehaviour
{
	[NonSerialized]
	public static bool CanOpenSh;

	public virtual void Start()
	{
		CanOpenSh = false;
	}
}
