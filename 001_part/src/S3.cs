/*
 * Start resets the static S3Ok to false and wheelAngle to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class S3 : MonoBehaviour
{
	[NonSerialized]
	public static bool S3Ok;

	[NonSerialized]
	public static float wheelAngle;

	public virtual void Start()
	{
		S3Ok = false;
		wheelAngle = 0;
	}
}
