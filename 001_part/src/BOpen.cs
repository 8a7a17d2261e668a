/*
 * Plays the door Open animation with its sound once when BMAN.BIn is first seen, guarded by b. It
 * plays again each time GOALGO.CanDown is raised, clearing that flag so one signal gives one play.
 */
using System;
using UnityEngine;

[Serializable]
public class BOpen : MonoBehaviour
{
	public AudioClip DoorSound;

	public static bool b;

	public BOpen()
	{
	}

	public virtual void Start()
	{
		b = false;
	}

	public virtual void Update()
	{
		if (BMAN.BIn && !b)
		{
			animation.Play("Open");
			audio.PlayOneShot(DoorSound);
			b = true;
		}
		if (GOALGO.CanDown)
		{
			animation.Play("Open");
			audio.PlayOneShot(DoorSound);
			GOALGO.CanDown = false;
		}
	}

	public virtual void Main()
	{
	}
}
