/*
 * Start copies Menu1.levelgo into level, so levelgo must be set first.
 */
using System;
using UnityEngine;

[Serializable]
public class Level1 : MonoBehaviour
{
	[NonSerialized]
	public static int level;

	public virtual void Start()
	{
		level = Menu1.levelgo;
	}
}
