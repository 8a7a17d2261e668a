/*
 * Once FAn.CageOpenn is set, crossfades the Win animation a single time. key prevents it from
 * restarting on later frames.
 */
using System;
using UnityEngine;

[Serializable]
public class CageApe : MonoBehaviour
{
	public float WinAnimSpeed;

	public float WinBlendSpeed;

	public bool key;

	public CageApe()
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
			animation.CrossFade("Win", WinBlendSpeed);
			animation["Win"].speed = WinAnimSpeed;
		}
	}

	public virtual void Main()
	{
	}
}
