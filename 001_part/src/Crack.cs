/*
 * Holds one static flag, which Start clears to false.
 */
using System;
using UnityEngine;

[Serializable]
public class Crack : MonoBehaviour
{
	[NonSerialized]
	public static bool CrackOver;

	public virtual void Start()
	{
		CrackOver = false;
	}
}
