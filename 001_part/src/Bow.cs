/*
 * When this object collides with anything tagged Car or AI, it schedules its own destruction three
 * seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class Bow : MonoBehaviour
{
	public Bow()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision c)
	{
		if (c.gameObject.tag == "Car" || c.gameObject.tag == "AI")
		{
			UnityEngine.Object.Destroy(gameObject, 3f);
		}
	}

	public virtual void Main()
	{
	}
}
