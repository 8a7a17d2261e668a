/*
 * Empty component: its Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class BMANGOAL : MonoBehaviour
{
	public BMANGOAL()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
