/*
 * LdOK is true while this object's trigger overlaps a collider tagged Park and false after it
 * leaves; Start clears it, and other tags change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ParkLd : MonoBehaviour
{
	[NonSerialized]
	public static bool LdOK;

	public virtual void Start()
	{
		LdOK = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Park")
		{
			LdOK = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Park")
		{
			LdOK = false;
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Park")
		{
			LdOK = true;
		}
	}
}
