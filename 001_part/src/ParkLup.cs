/*
 * LUpOK is true while this object's trigger overlaps a collider tagged Park and false after it
 * leaves; Start clears it, and other tags change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkLup : MonoBehaviour
{
	[NonSerialized]
	public static bool LUpOK;

	public virtual void Start()
	{
		LUpOK = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Park")
		{
			LUpOK = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Park")
		{
			LUpOK = false;
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Park")
		{
			LUpOK = true;
		}
	}
}
