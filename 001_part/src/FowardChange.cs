/*
 * Sets its own GUITexture image every frame from Foward.FOk: C2 while the button is held and C1
 * otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class FowardChange : MonoBehaviour
{
	public Texture2D C1;

	public Texture2D C2;

	public FowardChange()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!Foward.FOk)
		{
			GetComponent<GUITexture>().texture = C1;
		}
		if (Foward.FOk)
		{
			GetComponent<GUITexture>().texture = C2;
		}
	}

	public virtual void Main()
	{
	}
}
