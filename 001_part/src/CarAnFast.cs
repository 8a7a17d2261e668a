/*
 * Every frame, sets the CarAn clip's playback speed to Speeds, which is half speed by default.
 */
using System;
using UnityEngine;

[Serializable]
public class CarAnFast : MonoBehaviour
{
	public float Speeds;

	public CarAnFast()
	{
		Speeds = 0.5f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		animation["CarAn"].speed = Speeds;
	}

	public virtual void Main()
	{
	}
}
