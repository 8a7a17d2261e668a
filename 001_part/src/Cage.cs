/*
 * Once FAn.CageOpenn is set, plays BoSound and crossfades the Open animation a single time. key
 * keeps later frames from restarting it.
 */
using System;
using UnityEngine;

[Serializable]
public class Cage : MonoBehaviour
{
	public float WinAnimSpeed;

	public float WinBlendSpeed;

	public bool key;

	public AudioClip BoSound;

	public Cage()
	{
		WinAnimSpeed = 1f;
		WinBlendSpeed = 0.05f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (FAn.CageOpenn && !key)
		{
			key = true;
			audio.PlayOneShot(BoSound);
			animation.CrossFade("Open", WinBlendSpeed);
			animation["Open"].speed = WinAnimSpeed;
		}
	}

	public virtual void Main()
	{
	}
}
