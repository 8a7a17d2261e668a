/*
 * Each frame, enables one of camera1, camera3 or camera5 from static flags: camera5 when
 * FAn.ApeDead, camera3 while KillSo.KillAn, camera1 otherwise. camera2 and camera4 are never
 * touched. Later checks override earlier ones, so KillAn wins over ApeDead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CamChange : MonoBehaviour
{
	public bool camc;

	public Camera camera1;

	public Camera camera2;

	public Camera camera3;

	public Camera camera4;

	public Camera camera5;

	public int ChangeCam;

	public static bool CanAiDead;

	public bool s;

	public CamChange()
	{
	}

	public virtual void Start()
	{
		CanAiDead = false;
	}

	public virtual void Awake()
	{
	}

	public virtual void Update()
	{
		if (!FAn.ApeDead && !KillSo.KillAn)
		{
			ChangeCam = 0;
			camera5.enabled = false;
			camera3.enabled = false;
			camera1.enabled = true;
		}
		if (FAn.ApeDead)
		{
			ChangeCam = 5;
			camera5.enabled = true;
			camera1.enabled = false;
			camera3.enabled = false;
		}
		if (KillSo.KillAn)
		{
			if (!s)
			{
				s = true;
				StartCoroutine_Auto(KillCam());
			}
			ChangeCam = 1;
			camera3.enabled = true;
			camera1.enabled = false;
			camera5.enabled = false;
		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so 0.2 seconds at timeScale 0.2 lasts about one real
	/// second. One second after normal speed returns, KillAn is cleared and s re-arms for the next
	/// kill.
	/// </summary>
	public virtual IEnumerator KillCam()
	{
		Time.timeScale = 0.2f;
		yield return new WaitForSeconds(0.2f);
		Time.timeScale = 1f;
		yield return new WaitForSeconds(1f);
		ChangeCam = 0;
		KillSo.KillAn = false;
		s = false;
	}

	public virtual void Main()
	{
	}
}
