/*
 * Builds the whole parking level with ParkingLevel and plays it through taps, touches, held
 * buttons and the stick value An.ManStick. Level builds a level and runs one frame. Started taps
 * Info and waits out the countdown. InCar puts the man in the car. Later helpers assume the state
 * left by the earlier ones. The tests cover starting, walking, getting in and out, driving
 * controls, parking, winning and unlocking, dying, damage, and hints.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The parking level, built as the example builds it.
public class ParkingLevelTests : Scene
{
	static ParkingLevel Level(int level = 1)
	{
		ParkingLevel built = new ParkingLevel(level);
		// One frame runs so that every Start call has happened before the test taps or touches
		// anything.
		Host.Frame();
		return built;
	}

	static void Started()
	{
		Tap(ParkingLevel.InfoButton);
		// The countdown ends between 3.1 s and 3.3 s after the Info tap, so 3.3 s leaves the level
		// started.
		Host.Run(3.3f);
	}

	static void InCar()
	{
		// InOk has to be set before the door tap for it to get the man in.
		An.InOk = true;
		Tap(ParkingLevel.DoorButton);
		Host.Frame();
	}

	[Fact]
	public void InfoTapStartsTheCountdown()
	{
		ParkingLevel level = Level();
		Tap(ParkingLevel.InfoButton);
		Assert.True(DesInFo.InFo1);
		// CollectSound plays and countdown3 shows by 1.1 s, countdown2 by 2.3 s. The start flag is
		// still off at 3.1 s and on at 3.3 s, when the countdown text is gone.
		Host.Run(1.1f);
		Assert.Equal(new[] { "CollectSound" }, Played(level.start));
		Assert.True(Drawn("countdown3"));
		Host.Run(1.2f);
		Assert.True(Drawn("countdown2"));
		Host.Run(0.8f);
		Assert.False(GameStart.StartCanGo2);
		Host.Run(0.2f);
		Assert.True(GameStart.StartCanGo2);
		Assert.False(Drawn("countdown2"));
	}

	[Fact]
	public void InfoButtonStartsHiddenWithDes()
	{
		// With des set, the info flag is on from the start and nothing is drawn.
		Make<DesInFo>().des = true;
		Host.Frame();
		Assert.True(DesInFo.InFo1);
		Assert.Empty(Host.lastDrawn);
	}

	[Fact]
	public void StickWalksOrRunsTheManOnceStarted()
	{
		ParkingLevel level = Level();
		level.man.WalkAnimSpeed = 0.5f;
		level.man.RunAnimSpeed = 2f;
		// The stick is pushed before the start, and the man stays idle until the countdown ends.
		An.ManStick = new Vector2(0, 0.5f);
		Host.Frame();
		Assert.Equal("IDLE", level.man.animation.playing);
		Started();
		Assert.Equal("RUN", level.man.animation.playing);
		// Walking uses the RUN clip at WalkAnimSpeed. Holding the Run button raises it to
		// RunAnimSpeed.
		Assert.Equal(0.5f, level.man.animation["RUN"].speed);
		Host.HoldButton("Run", true);
		Host.Frame();
		Assert.Equal(2f, level.man.animation["RUN"].speed);
		// This small backward stick stops the man.
		An.ManStick = new Vector2(0.1f, -0.2f);
		Host.Frame();
		Assert.Equal("IDLE", level.man.animation.playing);
	}

	[Fact]
	public void DoorButtonGetsTheManInAndOut()
	{
		ParkingLevel level = Level();
		InCar();
		Assert.True(An.GetCar);
		Assert.Equal("In", level.man.animation.playing);
		Assert.True(level.FowardGui.active && level.Street.active && level.Gear.active && level.CamOff.active);
		Assert.False(level.SH.active || level.Mains.active);
		// A second door tap right after getting in does not get him out.
		Tap(ParkingLevel.DoorButton);
		Assert.True(An.GetCar);
		Host.Run(2f);
		// With OutS set, the door tap takes him out and swaps the driving GUI back for the walking
		// one.
		Open.OutS = true;
		Tap(ParkingLevel.DoorButton);
		Host.Frame();
		Assert.False(An.GetCar);
		Assert.Equal("Out", level.man.animation.playing);
		Assert.True(level.SH.active && level.Mains.active);
		Assert.False(level.FowardGui.active || level.Street.active || level.Gear.active || level.CamOff.active);
		// Both flags for getting out are cleared within 2.1 s.
		Host.Run(2.1f);
		Assert.False(An.OutAn || Open.OutS);
	}

	[Fact]
	public void PedalsWorkOnlyInTheCar()
	{
		ParkingLevel level = Level();
		// The accelerator does nothing before the man is in the car. The empty SetTouches clears
		// the held touch.
		Touch(ParkingLevel.AcceleratorRect, TouchPhase.Began);
		Assert.False(Foward.FOk);
		Host.SetTouches();
		InCar();
		Touch(ParkingLevel.AcceleratorRect, TouchPhase.Stationary);
		Assert.True(Foward.FOk && Foward.FowardOk);
		// After one held frame, F equals the frame time.
		Assert.Equal(Host.frameTime, Foward.F, 5);
		Assert.Equal("C2", level.accelerator.texture.name);
		// Lifting resets the flags and F and puts the C1 texture back.
		Touch(ParkingLevel.AcceleratorRect, TouchPhase.Ended);
		Assert.False(Foward.FOk || Foward.FowardOk);
		Assert.Equal(0, Foward.F);
		Assert.Equal("C1", level.accelerator.texture.name);
		Touch(ParkingLevel.BrakeRect, TouchPhase.Began);
		Assert.True(Brake.BOk);
		Assert.Equal(1, Brake.brakeOk);
		Assert.Equal("C2", level.brake.texture.name);
		Touch(ParkingLevel.BrakeRect, TouchPhase.Ended);
		Assert.False(Brake.BOk);
		Assert.Equal(0, Brake.brakeOk);
		Assert.Equal("C1", level.brake.texture.name);
	}

	[Fact]
	public void GearFlipsOncePerTouchAndReverseRunsBackAtAThird()
	{
		Level();
		InCar();
		Touch(ParkingLevel.GearRect, TouchPhase.Began);
		// Began then Stationary on the gear flips it only once.
		Touch(ParkingLevel.GearRect, TouchPhase.Stationary);
		Assert.True(GearChange.ChangeOk);
		Touch(ParkingLevel.GearRect, TouchPhase.Ended);
		Touch(ParkingLevel.AcceleratorRect, TouchPhase.Stationary);
		// In reverse the accelerator adds a third of the frame time, negative.
		Assert.Equal(-Host.frameTime / 3, Foward.F, 5);
		// A new touch flips the gear back.
		Touch(ParkingLevel.GearRect, TouchPhase.Began);
		Assert.False(GearChange.ChangeOk);
		// A second finger flips the gear while the first holds the accelerator.
		Touch pedal = new Touch { position = Centre(ParkingLevel.AcceleratorRect), phase = TouchPhase.Stationary };
		// The second finger lifts and then touches again while the pedal is held, and that new
		// touch flips the gear.
		foreach (TouchPhase phase in new[] { TouchPhase.Ended, TouchPhase.Began })
		{
			Host.SetTouches(pedal, new Touch { position = Centre(ParkingLevel.GearRect), phase = phase });
			Host.Frame();
		}
		Assert.True(GearChange.ChangeOk);
	}

	[Fact]
	public void DriverFollowsTheWheelAndTheGear()
	{
		ParkingLevel level = Level();
		InCar();
		Host.Run(2.1f);
		// 2.1 s after getting in, the driver idles.
		Assert.Equal("IdleCar", level.man.animation.playing);
		S3.S3Ok = true;
		S3.wheelAngle = 75;
		Host.Frame();
		// Both expected times equal the wheel angle's size over 150: 75 gives 0.5 and 30 gives
		// 0.2.
		Assert.Equal("Left", level.man.animation.playing);
		Assert.Equal(0.5f, level.man.animation["Left"].normalizedTime, 5);
		S3.wheelAngle = -30;
		Host.Frame();
		Assert.Equal("Right", level.man.animation.playing);
		Assert.Equal(0.2f, level.man.animation["Right"].normalizedTime, 5);
		Touch(ParkingLevel.GearRect, TouchPhase.Began);
		Host.Frame();
		Assert.Equal("Back", level.man.animation.playing);
	}

	[Fact]
	public void FourSecondsInTheSpotWinTheLevel()
	{
		ParkingLevel level = Level();
		Started();
		// All four corners receive the spot's collider, and the countdown object appears.
		level.Corners("OnTriggerEnter");
		Host.Frame();
		Assert.True(level.Coun.active);
		Host.Run(1.5f);
		Assert.Equal(1, ParkCoundown.CoundownOk);
		// One corner leaving the spot hides the countdown and resets it to 0.
		level.corners[2].SendMessage("OnTriggerExit", level.Spot.GetComponent<Collider>());
		Host.Frame();
		Assert.False(level.Coun.active);
		Assert.Equal(0, ParkCoundown.CoundownOk);
		level.Corners("OnTriggerStay");
		// Staying in the spot wins between 3.9 s and 4.2 s, and level 1's win unlocks level2go.
		Host.Run(3.9f);
		Assert.False(An.Win);
		Host.Run(0.3f);
		Assert.True(An.Win);
		Assert.Equal(1, LoadStage.level2go);
		Assert.True(level.W.active);
		// Winning plays WoSound then BoSound on the man, and he starts to get out.
		Assert.Equal(new[] { "WoSound", "BoSound" }, Played(level.man));
		Assert.False(An.GetCar);
		Assert.True(An.OutAn);
		Host.Run(2.1f);
		Assert.Equal("Win", level.man.animation.playing);
		Assert.Equal(1, AdmobAdAndroid.Instance().interstitials);
		Assert.Equal(true, An.MenuCan);
	}

	[Theory]
	[InlineData(39, 1)]
	[InlineData(40, 0)]
	public void WinUnlocksTheNextLevelUpToForty(int level, int unlocked)
	{
		Level(level);
		An.Win = true;
		Host.Frame();
		// Level 39 unlocks level40go. Summing every public static field of LoadStage shows it is
		// the only one set. At level 40 the sum is 0.
		Assert.Equal(unlocked, LoadStage.level40go);
		// The cast expects every public static field of LoadStage to be an int.
		Assert.Equal(unlocked, typeof(LoadStage).GetFields(BindingFlags.Static | BindingFlags.Public).Sum(f => (int)f.GetValue(null)));
	}

	[Fact]
	public void GrTriggerKillsTheMan()
	{
		ParkingLevel level = Level();
		// A collider tagged Gr kills the man at once.
		level.man.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Gr"));
		Host.Frame();
		Assert.Equal("LDEAD", level.man.animation.playing);
		Assert.Equal(new[] { "DeadSound", "CrackSound" }, Played(level.man));
		// The lose screen appears between 1.9 s and 2.1 s, and the interstitial follows by 4.1 s.
		Host.Run(1.9f);
		Assert.False(level.L.active);
		Host.Run(0.2f);
		Assert.True(level.L.active);
		Host.Run(2f);
		Assert.Equal(1, AdmobAdAndroid.Instance().interstitials);
	}

	[Fact]
	public void CrackedCarLoses()
	{
		ParkingLevel level = Level();
		// A cracked car plays Lose, and L is shown by 2.1 s.
		Crack.CrackOver = true;
		Host.Frame();
		Assert.Equal("Lose", level.man.animation.playing);
		Host.Run(2.1f);
		Assert.True(level.L.active);
	}

	[Fact]
	public void TimeOverShowsKWithItsSoundsOnce()
	{
		ParkingLevel level = Level();
		An.Timer = true;
		Host.Frame();
		// The time-over flag stays set for two frames, but each sound plays once.
		Host.Frame();
		Assert.True(level.K.active);
		Assert.Equal(new[] { "BoSound", "NoSound" }, Played(level.man));
		Host.Run(2.1f);
		Assert.Equal(1, AdmobAdAndroid.Instance().interstitials);
	}

	[Fact]
	public void DamageBarDrawsTheProgress()
	{
		ParkingLevel level = Level();
		Hbar.progress = 0.3f;
		// At 0.3 the first empty image is drawn, and the full bar is 0.3 of the bar's width,
		// negative.
		Host.Frame();
		Assert.True(Drawn("progressBarEmpty"));
		Assert.False(Drawn("progressBarEmpty2"));
		Assert.Equal(-level.bar.size.x * 0.3f, Drawing("progressBarFull").position.width, 4);
		// At 0.7 the second empty image replaces the first, and the car is not yet cracked.
		Hbar.progress = 0.7f;
		Host.Frame();
		Assert.True(Drawn("progressBarEmpty2"));
		Assert.False(Drawn("progressBarEmpty"));
		Assert.False(Crack.CrackOver);
		// At 1.5 the full bar stops at the whole width, and the car cracks.
		Hbar.progress = 1.5f;
		Host.Frame();
		Assert.Equal(-level.bar.size.x, Drawing("progressBarFull").position.width);
		Assert.True(Crack.CrackOver);
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, false)]
	public void FullDamageCracksUnlessWon(bool won, bool cracked)
	{
		// Full damage cracks the car only when the level is not already won.
		Level();
		An.Win = won;
		Hbar.progress = 1f;
		Host.Frame();
		Assert.Equal(cracked, Crack.CrackOver);
	}

	[Fact]
	public void HintButtonsRemoveTheirHintsOnLevelOne()
	{
		ParkingLevel level = Level(1);
		// On level 1 each hint button destroys only its own hint.
		Tap(ParkingLevel.HintButton);
		Assert.True(level.Fin == null);
		Assert.False(level.Fin2 == null);
		Tap(ParkingLevel.Hint2Button);
		Assert.True(level.Fin2 == null);
	}

	[Fact]
	public void HintsAreRemovedAtStartOnOtherLevels()
	{
		ParkingLevel level = Level(2);
		// On level 2 both hints are gone after the first frame.
		Assert.True(level.Fin == null && level.Fin2 == null);
	}

	[Fact]
	public void OpeningButtonSetsCanOpenShForAWhile()
	{
		ParkingLevel level = Level();
		An.SHOpen = true;
		// With SHOpen set, the door tap sets CanOpenSh and TK. TK lasts past 2.4 s and is clear by
		// 2.6 s.
		Tap(ParkingLevel.DoorButton);
		Assert.True(OPENAU.CanOpenSh);
		Assert.True(level.man.TK);
		Host.Run(2.4f);
		Assert.True(level.man.TK);
		Host.Run(0.2f);
		Assert.False(level.man.TK);
	}
}
