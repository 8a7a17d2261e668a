/*
 * Reports Park contact for this corner by sending ApplyDamageGRD upward: true on enter and on each
 * stay step, false on exit. GOALGO stores it as Rdd.
 */
using System;
using UnityEngine;

[Serializable]
public class GRD : MonoBehaviour
{
	public GRD()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGRD", true);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGRD", false);
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGRD", true);
		}
	}

	public virtual void Main()
	{
	}
}
