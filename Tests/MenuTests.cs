/*
 * Checks the title screen drawn by live_manue: its buttons, the level map, the help page, the
 * sound switch kept in the preferences and the quit dialog behind the back key. Each test starts
 * from a boot with no saved preferences.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	static readonly string[] TitleScreen =
	{
		"DrawTexture (0, 0, 800, 480) BG",
		"DrawTexture (430, 39, 350, 209) Title",
		"Button (600, 420, 200, 70) menu_Play_N",
		"Button (400, 420, 200, 70) more-games_on",
		"Button (200, 420, 200, 70) menu_Help_N",
		"Button (10, 19, 60, 60) music_off",
	};

	[Fact]
	public void TitleScreenShowsBackgroundTitleAndButtons()
	{
		Assert.Equal(TitleScreen, Screen());
	}

	[Fact]
	public void PlayOpensTheMapWhereOnlyLevelOneIsOpen()
	{
		Do("click 700 450");
		Assert.Equal("DrawTexture (0, 0, 800, 480) level screen", Screen()[0]);
		Assert.Equal(new[] { "Level 2", "Level 3", "Level 4", "Level 5", "Level 6" },
			LockedLevels());

		// Level 2 is locked, so tapping it neither loads a scene nor starts the loading indicator.
		Do("click 385 260");
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain("Activity indicator started", Log);

		Do("click 60 50");
		Assert.Equal(TitleScreen, Screen());

		Do("click 700 450", "click 225 260");
		Assert.Contains("Activity indicator started", Log);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("HUD"));
	}

	[Fact]
	public void MoreGamesOpensItsAddress()
	{
		Do("click 500 450");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", Log);
	}

	[Fact]
	public void SoundButtonSwitchesSoundAndKeepsTheChoiceForTheNextStart()
	{
		Do("click 40 50");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shows("music_on"));
		Assert.True(main_menu.soundbool);

		Do("click 40 50");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Shows("music_off"));
		Assert.False(main_menu.soundbool);

		// Sound ends on, then the back key and Yes quit, which saves the preferences; the next
		// boot reads them back.
		Do("click 40 50", "key Escape", "click 400 230");
		Engine.Boot();
		Assert.True(Shows("music_on"));
	}

	[Fact]
	public void HelpShowsTheHelpImageAndBackReturns()
	{
		Do("click 300 450");
		Assert.Equal(new[] { "DrawTexture (0, 0, 800, 480) Help", "Button (660, 4, 104, 39) back" }, Screen());

		Do("click 700 20");
		Assert.Equal(TitleScreen, Screen());
	}

	[Fact]
	public void BackKeyAsksBeforeQuitting()
	{
		Do("click 700 450", "key Escape");
		Assert.Equal(new[] { "DrawTexture (0, 0, 800, 480) dialog_frame", "Button (320, 200, 170, 70) Yes_OFF", "Button (320, 300, 170, 70) No_OFF" }, Screen());

		// No at 400, 330 closes the dialog; Yes at 400, 230 quits.
		Do("click 400 330");
		Assert.True(Shows("level screen"));
		Assert.False(Engine.quit);

		Do("key Escape", "click 400 230");
		Assert.True(Engine.quit);
		Assert.Contains("LockedLevel1\t1", File.ReadAllText("PlayerPrefs.txt"));
	}
}
