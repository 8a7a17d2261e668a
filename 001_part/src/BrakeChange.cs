/*
 * Every frame, shows texture C2 on this GUITexture while Brake.BOk is true and C1 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class BrakeChange : MonoBehaviour
{
	public Texture2D C1;

	public Texture2D C2;

	public BrakeChange()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!Brake.BOk) guiTexture.texture = C1;
		if (Brake.BOk) guiTexture.texture = C2;
	}

	public virtual void Main()
	{
	}
}
