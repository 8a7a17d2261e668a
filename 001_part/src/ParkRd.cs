/*
 * RdOK is true while this object's trigger overlaps a collider tagged Park and false after it
 * leaves; Start clears it, and other tags change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkRd : MonoBehaviour
{
	[NonSerialized]
	public static bool RdOK;

	public virtual void Start()
	{
		RdOK = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Park")
		{
			RdOK = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Park")
		{
			RdOK = false;
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Park")
		{
			RdOK = true;
		}
	}
}
