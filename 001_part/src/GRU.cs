/*
 * Sends ApplyDamageGRU upward with true on enter and on each stay step, and false on exit. GOALGO
 * keeps the value in RUU.
 */
using System;
using UnityEngine;

[Serializable]
public class GRU : MonoBehaviour
{
	public GRU()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGRU", true);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGRU", false);
		}
	}

	/// <summary>
	/// The repeated true sets the flag again after another Park collider's exit has cleared it.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGRU", true);
		}
	}

	public virtual void Main()
	{
	}
}
