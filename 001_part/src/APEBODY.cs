/*
 * Logs a message whenever a collider on an object tagged Projectile enters this object's trigger.
 * It has no other behavior.
 */
using System;
using UnityEngine;

[Serializable]
public class APEBODY : MonoBehaviour
{
	public APEBODY()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "Projectile") MonoBehaviour.print("DAED");
	}

	public virtual void Main()
	{
	}
}
