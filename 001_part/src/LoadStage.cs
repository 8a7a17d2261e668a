using System;
using UnityEngine;

// The stage screen's unlock flags (1: the level is open); the screen itself is not in this code.
[Serializable]
public class LoadStage : MonoBehaviour
{
	[NonSerialized]
	public static int
		level2go, level3go, level4go, level5go, level6go, level7go, level8go, level9go, level10go, level11go,
		level12go, level13go, level14go, level15go, level16go, level17go, level18go, level19go, level20go, level21go,
		level22go, level23go, level24go, level25go, level26go, level27go, level28go, level29go, level30go, level31go,
		level32go, level33go, level34go, level35go, level36go, level37go, level38go, level39go, level40go;
}
