/*
 * Switches between two car models on damage messages. Start hides Car02. ApplyDamage(true) swaps
 * Car01 for Car02 after two seconds, while ApplyDamage(false) restores Car01 immediately.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CarChange : MonoBehaviour
{
	public GameObject Car01;

	public GameObject Car02;

	public CarChange()
	{
	}

	public virtual void Start()
	{
		Car02.SetActiveRecursively(false);
	}

	public virtual void Update()
	{
	}

	public virtual void ApplyDamage(bool damage)
	{
		if (damage) StartCoroutine_Auto(WaitCar());
		if (!damage)
		{
			Car01.SetActiveRecursively(true);
			Car02.SetActiveRecursively(false);
		}
	}

	public virtual IEnumerator WaitCar()
	{
		yield return new WaitForSeconds(2f);
		Car01.SetActiveRecursively(false);
		Car02.SetActiveRecursively(true);
	}

	public virtual void Main()
	{
	}
}
