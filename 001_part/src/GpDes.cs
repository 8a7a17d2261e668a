/*
 * Checkpoint that adds itself to GPoint.GPO on its first Update and then deactivates until GPoint
 * re-enables it. Ai stops it registering twice. The first Car to enter adds one to GPoint.GUse,
 * and the checkpoint is then destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class GpDes : MonoBehaviour
{
	public bool g;

	public bool Ai;

	public GpDes()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!Ai)
		{
			gameObject.SetActiveRecursively(false);
			GPoint.GPO++;
			Ai = true;
		}
	}

	public virtual void OnTriggerEnter(Collider c)
	{
		if (c.gameObject.tag == "Car")
		{
			if (!g)
			{
				GPoint.GUse++;
				g = true;
			}
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
