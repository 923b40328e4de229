/*
 * Drives the menu with typed host commands (click, key, type, slide, wait, show) and checks the
 * printed lines, the scene name and the stored settings. Each test makes its own Game, so settings
 * start from defaults and no state carries into the next test.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartUpShowsLoadingForFourSecondsThenTheMenuWithMusicAndBanner()
	{
		using var game = new Game(toMenu: false);
		game.Run("wait 3.9");
		Assert.Equal(Scenes.First, Engine.SceneName);
		string shown = game.Run("wait 0.2", "show");
		Assert.Equal("BeginScene", Engine.SceneName);
		Assert.Contains("scene: LoadingSceneMiddle", shown);
		Assert.Contains("sound: backmusic_Obj(Clone) plays", shown);
		Assert.Contains("activity: internalShowAdmob", shown);
		Assert.Contains("buttons: OnePlay TwoPlay Help Setting RateScript MoreButton", shown);
	}

	[Fact]
	public void HelpOpensAndGoesBackByButtonOrEscape()
	{
		using var game = new Game();
		Assert.Contains("buttons: BackSript", game.Run("click Help", "show"));
		Assert.Contains("buttons: OnePlay", game.Run("click BackSript", "show"));
		Assert.Contains("buttons: OnePlay", game.Run("click Help", "key escape", "show"));
	}

	[Fact]
	public void SettingsShowDefaultsFilterNamesAndSaveByBackOrEscape()
	{
		using var game = new Game();
		string shown = game.Run("click Setting", "show");
		Assert.Contains("input player1 \"Player1\"", shown);
		Assert.Contains("input player2 \"Player2\"", shown);
		Assert.Contains("slider friction 0.50", shown);
		Assert.Contains("buttons: music_on sound_on Back", shown);

		// "B@o b*_1!é" comes back as "B@ob*_1": the space, '!' and 'é' are dropped while '@', '*'
		// and '_' stay. The empty "type player2" still ends with "Player2" stored below.
		Assert.Contains("input player1 \"B@ob*_1\"", game.Run("type player1 B@o b*_1!é", "type player2", "slide friction 0.8", "show"));
		game.Run("click Back");
		Assert.Equal("B@ob*_1", PlayerPrefs.GetString("p1name"));
		Assert.Equal("Player2", PlayerPrefs.GetString("p2name"));
		// The -1 default makes a missing key fail the check instead of passing on a default.
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("friction", -1));
		Assert.Contains("input player1 \"B@ob*_1\"", game.Run("click Setting", "show"));

		// Escape must save just as Back does, so this second round of edits goes through Escape.
		game.Run("type player1 Al", "slide friction 0.2", "key escape");
		Assert.Equal("Al", PlayerPrefs.GetString("p1name"));
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("friction", -1));
		Assert.Contains("buttons: OnePlay", game.Run("show"));
	}

	[Fact]
	public void MusicToggleStoresItsStateAndStopsOrPlaysTheMusic()
	{
		using var game = new Game();
		string off = game.Run("click Setting", "click music_on", "wait 0.5", "show");
		Assert.Equal("off", PlayerPrefs.GetString("music"));
		Assert.Contains("sound: backmusic_Obj(Clone) stopped", off);
		// Switching the music off must not start any sound again in the same run of commands.
		Assert.DoesNotContain("plays", off);
		Assert.Contains("buttons: music_off", off);

		string on = game.Run("click music_off", "show");
		Assert.Equal("on", PlayerPrefs.GetString("music"));
		Assert.Contains("sound: backmusic_Obj(Clone) plays", on);
		Assert.Contains("buttons: music_on", on);
	}

	[Fact]
	public void SoundOffSilencesTheEffects()
	{
		using var game = new Game();
		Assert.Contains("buttons: music_on sound_off Back", game.Run("click Setting", "click sound_on", "show"));
		Assert.Equal("off", PlayerPrefs.GetString("sound_OnorNot"));
		// This diagonal swipe carries the puck off the side, as in the falling test in
		// OnePlayTests, where the fall plays an effect. With sound off, no printed sound line
		// names an _audioClip.
		string match = game.Run("click Back", "click OnePlay", "wait 0.5", "swipe 240 30 480 400 0.25", "wait 3");
		Assert.True(Game.Puck("p1").transform.position.y < 5.1f);
		Assert.DoesNotContain("_audioClip", match);

		// The sound button now reads sound_off, and clicking it turns the effects back on.
		Assert.Contains("buttons: music_on sound_on Back", game.Run("click pauseBtnClick", "click mainmenu", "click Setting", "click sound_off", "show"));
		Assert.Equal("on", PlayerPrefs.GetString("sound_OnorNot"));
	}

	[Fact]
	public void EscapeOpensQuitWhichCancelsOrEndsTheProgram()
	{
		using var game = new Game();
		string quit = game.Run("key escape", "show");
		Assert.Contains("buttons: Cancel Confirm", quit);
		// The "\n" after the name keeps internalHideAdmobRect from matching. "\r" is removed first
		// so that the check works with either line ending.
		Assert.Contains("activity: internalHideAdmob\n", quit.Replace("\r", ""));
		Assert.Contains("activity: internalShowAdmobRect", quit);

		string back = game.Run("click Cancel", "show");
		Assert.Contains("activity: internalHideAdmobRect", back);
		Assert.Contains("buttons: OnePlay", back);
		// The first Escape opens the quit dialog and the second closes it, leaving the menu.
		Assert.Contains("buttons: OnePlay", game.Run("key escape", "key escape", "show"));

		Assert.False(Engine.QuitRequested);
		// Confirm prints "quit", and QuitRequested changes from false to true only at this point.
		Assert.Contains("quit", game.Run("key escape", "click Confirm"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void RateAndMoreGamesReachTheActivity()
	{
		using var game = new Game();
		Assert.Contains("activity: internalShowApp", game.Run("click RateScript"));
		Assert.Contains("activity: internalMoreGames", game.Run("click MoreButton"));
	}
}
