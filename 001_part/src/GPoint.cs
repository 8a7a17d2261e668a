/*
 * Reveals checkpoints one at a time and then the goal. Each GpDes adds one to GPO, and each one
 * the car touches adds one to GUse. While HideGoal is false, Update activates Game[GUse] until
 * GUse reaches GPO, and then activates Goal once, latched by j.
 */
using System;
using UnityEngine;

[Serializable]
public class GPoint : MonoBehaviour
{
	public GameObject[] Game;

	public GameObject Goal;

	[NonSerialized]
	public static int GUse;

	[NonSerialized]
	public static int GPO;

	public bool j;

	public bool HideGoal;

	public GPoint()
	{
	}

	public virtual void Awake()
	{
		GUse = 0;
		GPO = 0;
		if (!HideGoal)
		{
			Goal.SetActiveRecursively(false);
		}
	}

	public virtual void Update()
	{
		if (!HideGoal)
		{
			// Game needs at least GPO entries in this order, since GUse indexes it directly.
			if (GUse < GPO)
			{
				Game[GUse].SetActiveRecursively(true);
			}
			if (GUse >= GPO && !j)
			{
				Goal.SetActiveRecursively(true);
				j = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
