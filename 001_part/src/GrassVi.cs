/*
 * Puts this object on layer 0 while FAn.Grass is set and on layer 12 otherwise, checked every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GrassVi : MonoBehaviour
{
	public GrassVi()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (FAn.Grass)
		{
			gameObject.layer = 0;
		}
		else
		{
			gameObject.layer = 12;
		}
	}

	public virtual void Main()
	{
	}
}
