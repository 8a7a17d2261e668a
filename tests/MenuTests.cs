/*
 * Checks pausing through escape or a touch, the ape level's result menu, and the Dead points
 * result. Buttons are tapped at ParkingLevel's fixed positions. The outcome is read from the
 * loaded level name, the drawn GUI labels, the clips played and the interstitial counter of
 * AdmobAdAndroid, which the Scene constructor sets to 0.
 */
using UnityEngine;
using Xunit;

// Pause, the result menu and the points result.
public class MenuTests : Scene
{
	[Fact]
	public void EscapePausesAndTheMenuOffersResumeMenuAndRetry()
	{
		ParkingLevel level = new ParkingLevel(1);
		Host.Frame();
		// The key is read on the next frame, and the pause screen shows a frame after that.
		Host.PressKey("escape");
		Host.Frame();
		Assert.True(GameButton.PauseOk);
		Assert.Equal(new[] { "PauseSound" }, Played(level.pause));
		Host.Frame();
		Assert.True(level.PauseGui.active);
		Assert.True(Drawn("ResumeGui") && Drawn("MenuGui") && Drawn("RetryGui"));
		// Menu and Retry are tapped in turn; each Tap runs its own frame. Resume then clears the
		// pause.
		Tap(ParkingLevel.MenuButton);
		Assert.Equal("Menu", Application.loadedLevelName);
		Tap(ParkingLevel.RetryButton);
		Assert.Equal("preload", Application.loadedLevelName);
		Tap(ParkingLevel.ResumeButton);
		Assert.False(GameButton.PauseOk);
		Host.Frame();
		Assert.False(level.PauseGui.active);
	}

	[Fact]
	public void TouchPausesWithOneSoundUnlessTheApeIsBeingKilled()
	{
		ParkingLevel level = new ParkingLevel(1);
		Host.Frame();
		// A touch on pause while the ape is being killed does nothing.
		KillSo.KillAn = true;
		Touch(ParkingLevel.PauseRect, TouchPhase.Began);
		Assert.False(GameButton.PauseOk);
		KillSo.KillAn = false;
		// The stationary touch lasts two frames, Touch's own and the next, yet only one PauseSound
		// plays.
		Touch(ParkingLevel.PauseRect, TouchPhase.Stationary);
		Host.Frame();
		Assert.True(GameButton.PauseOk);
		Assert.Equal(new[] { "PauseSound" }, Played(level.pause));
	}

	static void ApeLevel(int level)
	{
		// levelgo is set before the objects are made, so the level number is in place when they
		// start.
		Menu1.levelgo = level;
		Make<FAn>();
		ParkingLevel.Menu();
		Host.Frame();
	}

	[Fact]
	public void ResultMenuCountsAndOffersTheNextLevelAfterAWin()
	{
		ApeLevel(3);
		FAn.Keys = 2;
		FAn.KeysG = 5;
		Host.Frame();
		Assert.True(Drawn("2/5"));
		// KMode switches the counter from keys to AI men, from 2/5 to 1/4.
		FAn.KMode = true;
		FAn.AIMan = 1;
		FAn.AIManG = 4;
		Host.Frame();
		Assert.True(Drawn("1/4"));
		FAn.Win = true;
		// After a win the interstitial is shown by 1.1 s but the buttons are not. Menu, Retry and
		// Next are drawn by 2.1 s.
		Host.Run(1.1f);
		Assert.Equal(1, AdmobAdAndroid.Instance().interstitials);
		Assert.False(Drawn("MenuGui"));
		Host.Run(1f);
		Assert.True(Drawn("MenuGui") && Drawn("RetryGui") && Drawn("NextGui"));
		// Next goes from level 3 to 4 and reloads through preload.
		Tap(ParkingLevel.NextButton);
		Assert.Equal(4, Menu1.levelgo);
		Assert.Equal("preload", Application.loadedLevelName);
	}

	[Fact]
	public void NextAfterLevelFortyGoesToTheMenu()
	{
		ApeLevel(40);
		FAn.Win = true;
		Host.Run(2.1f);
		// After level 40, Next returns to the menu instead of loading a level 41.
		Tap(ParkingLevel.NextButton);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void DeathOffersMenuAndRetryButNoNext()
	{
		ApeLevel(3);
		FAn.ApeDead = true;
		Host.Run(2.1f);
		Assert.True(Drawn("MenuGui") && Drawn("RetryGui"));
		Assert.False(Drawn("NextGui"));
	}

	/// <summary>
	/// L and W start hidden and At shown, so the checks can see which one a result turns on.
	/// </summary>
	static Dead Results()
	{
		Dead dead = Make<Dead>();
		dead.gameObject.AddComponent<AudioSource>();
		dead.L = new GameObject("L") { active = false };
		dead.W = new GameObject("W") { active = false };
		dead.At = new GameObject("At");
		dead.CrackSound = ParkingLevel.Asset<AudioClip>("CrackSound");
		dead.DeadSound = ParkingLevel.Asset<AudioClip>("DeadSound");
		dead.WinSound = ParkingLevel.Asset<AudioClip>("WinSound");
		dead.FailSound = ParkingLevel.Asset<AudioClip>("FailSound");
		return dead;
	}

	[Fact]
	public void MatchingPointsWinAndSaveTheCoins()
	{
		Menu1.levelgo = 5;
		Money.Moneys = 7;
		// Nothing sets Dead.WinPoint here, so it keeps its reset value, and the first frame is
		// expected to count as a win. Level 5's win unlocks level6go and stores the 7 coins.
		Make<Level1>();
		Dead dead = Results();
		Host.Frame();
		Assert.False(dead.At.active);
		Assert.True(Dead.Win);
		Assert.Equal(1, LoadStage.level6go);
		Assert.Equal(7, PlayerPrefs.GetInt("Moneys"));
		Host.Run(0.5f);
		Assert.True(dead.W.active);
		Assert.Equal(new[] { "CrackSound", "WinSound" }, Played(dead));
		Host.Run(1f);
		Assert.Equal(1, AdmobAdAndroid.Instance().interstitials);
	}

	[Fact]
	public void DeadOkLosesWithItsSoundsOnce()
	{
		Dead dead = Results();
		// Inputs runs after the reset done in the Start calls, so WinPoint 3 is in place for the
		// frames that follow.
		new GameObject("Targets").AddComponent<Inputs>().start = () => Dead.WinPoint = 3;
		Host.Frame();
		Dead.DeadOk = true;
		Host.Frame();
		// DeadOk stays set for two frames, but DeadSound plays once.
		Host.Frame();
		Assert.Equal(new[] { "DeadSound" }, Played(dead));
		Host.Run(0.5f);
		Assert.True(dead.L.active);
		Assert.False(dead.W.active);
		Assert.Equal(new[] { "DeadSound", "FailSound" }, Played(dead));
		Host.Run(1f);
		Assert.Equal(1, AdmobAdAndroid.Instance().interstitials);
	}

	[Fact]
	public void OnlyTheFirstResultsSoundsPlay()
	{
		Dead dead = Results();
		Host.Run(0.6f);
		Dead.DeadOk = true;
		// Setting DeadOk after the win has played its sounds shows L and adds DeadSound. FailSound
		// and a second interstitial do not follow.
		Host.Run(1.5f);
		Assert.True(dead.L.active);
		Assert.Equal(new[] { "CrackSound", "WinSound", "DeadSound" }, Played(dead));
		Assert.Equal(1, AdmobAdAndroid.Instance().interstitials);
	}
}
