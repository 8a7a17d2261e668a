// The start: plays one parking level from the real scripts on the stand-in engine, as the host would,
// and prints what the scripts did at each step.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Only builds objects; the first Host.Frame then runs Awake, OnEnable, Start, Update and
		// OnGUI, which sets Level1.level and fills lastDrawn.
		ParkingLevel level = new ParkingLevel(1);
		Host.Frame();
		Console.WriteLine("1. Level " + Level1.level + " built: " + Host.lastDrawn.Count + " GUI items drawn");

		// A click counts for the next frame's GUI only; Frame clears it afterwards.
		Host.Click(ParkingLevel.InfoButton.x, ParkingLevel.InfoButton.y);
		Host.Frame();
		double tapped = Host.time;
		while (!GameStart.StartCanGo2) Host.Frame();
		Console.WriteLine("2. Info tapped; StartCanGo2 turned true " + (Host.time - tapped).ToString("0.00") + " s later");

		An.InOk = true;
		Host.Click(ParkingLevel.DoorButton.x, ParkingLevel.DoorButton.y);
		Host.Frame();
		Host.Frame();
		GameObject[] hud = { level.FowardGui, level.Street, level.Gear, level.SH, level.Mains, level.CamOff };
		Console.WriteLine("3. Enter tapped: GetCar " + An.GetCar + ", man plays " + level.man.animation.playing
			+ ", HUD shown: " + string.Join(" ", hud.Where(o => o.active).Select(o => o.name)));

		Vector2 pedal = new Vector2(ParkingLevel.AcceleratorRect.x + 50, ParkingLevel.AcceleratorRect.y + 50);
		// Touches stay set until SetTouches is called again, so this one is held through the whole
		// Run.
		Host.SetTouches(new Touch { position = pedal, phase = TouchPhase.Stationary });
		// At 0.02 s a frame this is 50 frames; Run's end lies 0.0001 s early, so float rounding
		// adds no 51st.
		Host.Run(1f);
		Console.WriteLine("4. Accelerator held 1 s: F = " + Foward.F.ToString("0.00") + ", pedal shows " + level.accelerator.texture.name);
		// One frame with phase Ended, then no touches at all.
		Host.SetTouches(new Touch { position = pedal, phase = TouchPhase.Ended });
		Host.Frame();
		Host.SetTouches();
		Console.WriteLine("   released: F = " + Foward.F + ", FowardOk " + Foward.FowardOk);

		level.Corners("OnTriggerEnter");
		// Nothing sends OnTriggerExit, so the corner flags stay true for all 250 frames.
		Host.Run(5f);
		Console.WriteLine("5. Parked 5 s: count " + ParkCoundown.CoundownOk2 + ", An.Win " + An.Win
			+ ", level 2 unlocked " + (LoadStage.level2go == 1) + ", W shown " + level.W.active);
		Host.Run(2f);
		Console.WriteLine("   after the ad (" + AdmobAdAndroid.Instance().interstitials + " asked for): An.MenuCan " + An.MenuCan + ", man plays " + level.man.animation.playing);
	}
}
