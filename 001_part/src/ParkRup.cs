/*
 * RUpOK is true while this object's trigger overlaps a collider tagged Park and false after it
 * leaves; Start clears it, and other tags change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkRup : MonoBehaviour
{
	[NonSerialized]
	public static bool RUpOK;

	public virtual void Start()
	{
		RUpOK = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Park")
		{
			RUpOK = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Park")
		{
			RUpOK = false;
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Park")
		{
			RUpOK = true;
		}
	}
}
