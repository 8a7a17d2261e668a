using System;
using UnityEngine;

// The player's coins; the screens that earn and spend them are not in this code.
[Serializable]
public class Money : MonoBehaviour
{
	[NonSerialized]
	public static int Moneys;
}
