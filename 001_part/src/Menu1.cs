using System;
using UnityEngine;

// The level menu's choice; the menu itself is not in this code.
[Serializable]
public class Menu1 : MonoBehaviour
{
	[NonSerialized]
	public static int levelgo;
}
