/*
 * Reacts to damage-style messages. ApplyDamageB, on its first true call, attaches this object to
 * the nearest Car1-tagged object, swaps YE for G, plays BOPEN and then INCAR two seconds later. It
 * also sets the static BIn, which BOpen reads to open the door. CanUp keeps the whole sequence
 * from repeating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BMAN : MonoBehaviour
{
	public static bool BIn;

	public GameObject YE;

	public GameObject G;

	public static bool CanUp;

	public BMAN()
	{
	}

	public virtual void Start()
	{
		BIn = false;
		CanUp = false;
		animation.Play("BIdle");
	}

	public virtual void Update()
	{
	}

	public virtual void ApplyDamageG(bool B)
	{
		MonoBehaviour.print("GGOOOOD");
	}

	public virtual void ApplyDamageO(bool O)
	{
		animation.Play("BOut");
	}

	public virtual void ApplyDamageB(bool B)
	{
		if (B && !CanUp)
		{
			FindClosestBody();
			G.SetActiveRecursively(true);
			animation.Play("BOPEN");
			BIn = true;
			StartCoroutine_Auto(PlayInCar());
			YE.SetActiveRecursively(false);
			CanUp = true;
		}
	}

	public virtual void OnTriggerEnter(Collider c)
	{
	}

	/// <summary>
	/// Compares squared distances, avoiding square roots. Each time a nearer body is found, this
	/// object is reparented and snapped to it, so after the loop it sits on the nearest one. With
	/// no Car1 objects, it returns null and nothing moves.
	/// </summary>
	public virtual GameObject FindClosestBody()
	{
		GameObject[] bodies = GameObject.FindGameObjectsWithTag("Car1");
		GameObject closest = null;
		float distance = float.PositiveInfinity;
		Vector3 position = transform.position;
		Vector3 diff;
		float curDistance;
		int index = 0;
		for (int count = bodies.Length; index < count; index++)
		{
			diff = bodies[index].transform.position - position;
			curDistance = diff.sqrMagnitude;
			if (!(curDistance >= distance))
			{
				closest = bodies[index];
				distance = curDistance;
				gameObject.transform.parent = closest.transform;
				transform.position = closest.transform.position;
				transform.rotation = closest.transform.rotation;
			}
		}
		return closest;
	}

	public virtual IEnumerator PlayInCar()
	{
		yield return new WaitForSeconds(2f);
		animation.Play("INCAR");
	}

	public virtual void Main()
	{
	}
}
