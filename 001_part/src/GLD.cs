/*
 * Corner sensor for a parking goal. It sends ApplyDamageGLD up the parent chain through
 * SendMessageUpwards: true when a Park-tagged collider enters or stays, and false when it leaves.
 * GOALGO stores that value in Ldd.
 */
using System;
using UnityEngine;

[Serializable]
public class GLD : MonoBehaviour
{
	public GLD()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGLD", true);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGLD", false);
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGLD", true);
		}
	}

	public virtual void Main()
	{
	}
}
