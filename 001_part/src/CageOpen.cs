/*
 * The first Player-tagged entry sets FAn.CageOpenn, which Cage and CageApe watch, and then
 * destroys this trigger three seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class CageOpen : MonoBehaviour
{
	public bool key;

	public CageOpen()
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
		if (c.gameObject.tag == "Player" && !key)
		{
			key = true;
			FAn.CageOpenn = true;
			UnityEngine.Object.Destroy(gameObject, 3f);
		}
	}

	public virtual void Main()
	{
	}
}
