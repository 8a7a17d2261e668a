/*
 * Shares the ape level's state through static fields, which Start sets back to false and zero.
 * Once Win, ApeDead or Timer is true, Update starts the AD coroutine. AD waits one second, asks
 * the ad plug-in for an interstitial, waits one more second and then sets MenuCan to true.
 */
using System;
using System.Collections;
using UnityEngine;

// The ape level's player state, which the menu, the cameras, the cage and the grass read.
[Serializable]
public class FAn : MonoBehaviour
{
	[NonSerialized]
	public static bool CageOpenn;

	[NonSerialized]
	public static bool ApeDead;

	[NonSerialized]
	public static bool Win;

	[NonSerialized]
	public static bool Timer;

	[NonSerialized]
	public static bool KMode;

	[NonSerialized]
	public static bool Grass;

	[NonSerialized]
	public static int Keys;

	[NonSerialized]
	public static int KeysG;

	[NonSerialized]
	public static int AIMan;

	[NonSerialized]
	public static int AIManG;

	[NonSerialized]
	public static object MenuCan;

	public bool CanAD;

	public virtual void Start()
	{
		CageOpenn = false;
		ApeDead = false;
		Win = false;
		Timer = false;
		KMode = false;
		Grass = false;
		Keys = 0;
		KeysG = 0;
		AIMan = 0;
		AIManG = 0;
		MenuCan = false;
	}

	public virtual void Update()
	{
		if ((Win || ApeDead || Timer) && !CanAD)
		{
			StartCoroutine_Auto(AD());
			// Start never clears CanAD, so each component starts AD at most once.
			CanAD = true;
		}
	}

	public virtual IEnumerator AD()
	{
		yield return new WaitForSeconds(1f);
		AdmobAdAndroid.Instance().LoadInterstitialAd(false);
		yield return new WaitForSeconds(1f);
		MenuCan = true;
	}
}
