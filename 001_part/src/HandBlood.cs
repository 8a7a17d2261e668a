/*
 * Spawns the blood prefab at this object's position and rotation whenever it enters an
 * Enemy-tagged trigger while KillSo.KillAn is set.
 */
using System;
using UnityEngine;

[Serializable]
public class HandBlood : MonoBehaviour
{
	public GameObject blood;

	public HandBlood()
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
		if (c.gameObject.tag == "Enemy" && KillSo.KillAn)
		{
			Instantiate(blood, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
