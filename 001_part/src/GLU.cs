/*
 * Sends ApplyDamageGLU(true) up the parent chain when a Park-tagged collider enters or stays in
 * this trigger, and false when it exits. GOALGO keeps that value in LUU.
 */
using System;
using UnityEngine;

[Serializable]
public class GLU : MonoBehaviour
{
	public GLU()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGLU", true);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGLU", false);
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Park")
		{
			SendMessageUpwards("ApplyDamageGLU", true);
		}
	}

	public virtual void Main()
	{
	}
}
