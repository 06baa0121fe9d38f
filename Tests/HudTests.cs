/*
 * Checks the level HUD that gui_script draws: the play screen, the pause menu, the win and fail
 * dialogs, the health bands, the time bookkeeping and the preferences written at the end. The
 * constructor enters level 1 before each test. Assertions compare Engine.drawn in its printed
 * form, "Kind (x, y, width, height) image text", and each click lands inside the rectangle of the
 * button it means to press.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : Game
{
	public HudTests()
	{
		PlayLevel();
	}

	static gui_script Hud
	{
		get { return Script<gui_script>("HUD"); }
	}

	static string Clock()
	{
		// Throws while a dialog is shown, since there is no time box then.
		return Engine.drawn.First(item => item.kind == "Box" && item.text.StartsWith("Time : ")).text;
	}

	static void Win()
	{
		// Kills all five animals with their hit counts (2, 2, 3, 5, 5) and no waiting between
		// them.
		Do("shoot Stag", "shoot Stag", "shoot Wolf", "shoot Wolf");
		Do("shoot triceratops", "shoot triceratops", "shoot triceratops");
		Do(Enumerable.Repeat("shoot spinosaurus", 5).ToArray());
		Do(Enumerable.Repeat("shoot carnotaurus", 5).ToArray());
	}

	static void AssertPlayHidden()
	{
		Assert.Empty(GameObject.FindGameObjectsWithTag("dianasor"));
		Assert.Null(GameObject.Find("Gun"));
		Assert.Null(GameObject.Find("Joystick"));
	}

	[Fact]
	public void WhilePlayingShowsTimeTargetHealthAndButtons()
	{
		// The clock already reads 02:38 once the level has been entered.
		Assert.Equal(new[]
		{
			"Button (730, 9, 60, 59) pause",
			"DrawTexture (10, 4, 180, 39) h01",
			"DrawTexture (640, 364.8, 80, 80) fir",
			"DrawTexture (628, 225.6, 104, 104) zoom",
			"Box (16, 96, 200, 40) - Time : 02:38",
			"Box (16, 52.8, 200, 40) - Target : 0/5",
		}, Screen());

		Do("shoot Stag", "shoot Stag", "wait 3");
		Assert.Equal("Time : 02:35", Clock());
		Assert.True(Shows("tex"));
		Assert.False(Shows("h01"));
		Assert.Contains("Box (16, 52.8, 200, 40) - Target : 1/5", Screen());
	}

	[Fact]
	public void PauseStopsPlayUntilResumeRestartOrHome()
	{
		// The pause button spans 730 to 790 across, so 760, 40 presses it.
		Do("shoot Stag", "shoot Stag", "wait 2", "click 760 40");
		Assert.Equal(new[]
		{
			"DrawTexture (0, 0, 800, 480) pausebg",
			"Button (580, 410, 170, 60) resume",
			"Button (350, 410, 170, 60) replay",
			"Button (100, 410, 170, 60) home",
		}, Screen());
		int health = gui_script.HEALTH;
		Do("wait 2");
		Assert.Equal(health, gui_script.HEALTH);

		// Resume at 665, 440; play goes on and health starts falling again.
		Do("click 665 440", "wait 1");
		Assert.True(Shows("pause"));
		Assert.True(gui_script.HEALTH < health);

		// Replay reloads the level with full health, zero score and a full clock.
		Do("click 760 40", "click 435 440");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(120, gui_script.HEALTH);
		Assert.Equal(0, gui_script.currentscore);
		Assert.Equal("Time : 02:38", Clock());
		Assert.NotNull(GameObject.Find("Stag"));

		Do("click 760 40", "click 185 440");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TimeOverHidesPlayAndShowsTheFailedDialog()
	{
		Do(Enumerable.Repeat("shoot spinosaurus", 5).ToArray());
		// The clock runs out after 158 s, yet play is still on screen; the dialog follows within 2
		// s.
		Do("wait 158");
		Assert.True(Shows("pause"));
		Do("wait 2");

		Assert.Equal(new[]
		{
			"DrawTexture (0, 0, 800, 480) loserbg",
			"Box (150, 200, 200, 40) - 5",
			"Box (130, 260, 200, 40) - 02:39",
			"Box (150, 330, 200, 40) - 1",
			"Button (130, 410, 170, 60) replay",
			"Button (550, 410, 170, 60) home",
		}, Screen());
		AssertPlayHidden();
		Assert.False(Script<AudioSource>("HUD").isPlaying);
	}

	[Fact]
	public void FifthKillWinsAndOpensTheNextLevel()
	{
		Win();
		Assert.Equal(new[]
		{
			"DrawTexture (0, 0, 800, 480) winnerbg",
			"Box (150, 200, 200, 40) - 5",
			"Box (130, 260, 200, 40) - 00:01",
			"Box (150, 330, 200, 40) - 5",
			"Button (100, 410, 170, 60) home",
			"Button (350, 410, 170, 60) replay",
			"Button (580, 410, 170, 60) next",
		}, Screen());
		Assert.Equal(1, PlayerPrefs.GetInt("levelprogress"));

		// Next, then Play on the title screen; the map now has level 2 open.
		Do("click 665 440", "click 700 450");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(new[] { "Level 3", "Level 4", "Level 5", "Level 6" },
			LockedLevels());
		Do("click 385 260");
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void DeathShowsTheFailedDialogAndHidesTheAnimals()
	{
		Do("wait 10");
		Assert.True(gui_script.HEALTH <= 0);
		Assert.True(Shows("loserbg"));
		Assert.Contains("Button (130, 410, 170, 60) replay", Screen());
		AssertPlayHidden();
	}

	[Theory]
	[InlineData(120, "h01")]
	[InlineData(111, "h01")]
	[InlineData(110, "h02")]
	[InlineData(11, "h11")]
	[InlineData(10, "h12")]
	[InlineData(1, "h12")]
	[InlineData(0, "h12")]
	public void HealthBandsChangeEveryTenPoints(int health, string band)
	{
		gui_script.HEALTH = health;
		Engine.Frame();
		// The health image is the first drawn one with a three-letter name starting with h: 111 to
		// 120 give h01 and 110 gives h02, so each band is ten points, and 10 or less all give h12.
		Assert.Equal(band, Engine.drawn.Select(item => item.image).FirstOrDefault(image => image != null && image.Length == 3 && image[0] == 'h'));
		Assert.Equal(health <= 0, gui_script.kill);
	}

	[Fact]
	public void PausedWholeSecondsAreAddedBackToTheTime()
	{
		Do("shoot spinosaurus", "wait 0.5");
		string before = Clock();
		// Ten and a half seconds paused; the clock must read the same after resuming.
		Do("click 760 40", "wait 10.5", "click 665 440");
		Assert.Equal(171, Hud.timeDuration);
		Assert.Equal(before, Clock());
	}

	[Fact]
	public void EndStatesWriteTheirPreferencesOncePerLoad()
	{
		Win();
		// Two more seconds in the win state must not count the win again.
		Do("wait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("levelprogress"));
		Assert.Equal(1, PlayerPrefs.GetInt("LockedLevel2"));
		Assert.Equal(0, PlayerPrefs.GetInt("LockedLevel3"));

		// Replay, then a second win raises the progress to 2.
		Do("click 435 440");
		Win();
		Do("wait 2");
		Assert.Equal(2, PlayerPrefs.GetInt("levelprogress"));
	}
}
