/*
 * Plays single-player matches against the computer through host commands. Each test sets
 * Random.seed so the computer's throws repeat from run to run. The throws come from fixed screen
 * swipes along the lane's right edge, and each test checks the turn order, scores, boards, pause
 * and friction through the pucks' names and positions, the printed output and the stored settings.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class OnePlayTests
{
	// Throws along the lane's right edge, where no computer puck starts: short of the scoring area,
	// or well into it.
	const string Short = "swipe 420 30 420 160 0.5", Good = "swipe 420 30 420 400 0.25";

	/// <summary>
	/// The swipe is given only while play_isPlayeing is set and whoseTurn is false, the state these
	/// tests treat as the player's turn. Otherwise it gives null, so PlayRound just waits.
	/// </summary>
	static Func<string> Throwing(string swipe) { return () => GolbalScript.instance.play_isPlayeing && !GolbalScript.instance.whoseTurn ? swipe : null; }
	static bool BoardShown() { return ButtonShow.instance.isShowWhoWin; }

	// Seeds the computer's throws, its MathUtil bonus included, so a round is the same run after run.
	static Game OnePlay(int seed)
	{
		var game = new Game();
		// The seed is set after the Game starts and before OnePlay is clicked, so the computer's
		// throws draw from it.
		UnityEngine.Random.seed = seed;
		game.Run("click OnePlay", "wait 0.5");
		return game;
	}

	[Fact]
	public void ARoundAlternatesTurnsFollowsEachThrowAndTheBoardNamesTheRoundWinner()
	{
		using var game = new Game();
		UnityEngine.Random.seed = 5;
		// The click is sent straight to the button rather than through Run, so the two loading
		// objects can be checked before any frame passes.
		Engine.SendMessage(GameObject.Find("OnePlay"), "OnClick");
		Assert.True(GameObject.Find("loading1") != null && GameObject.Find("loading2") != null);
		string hud = game.Run("wait 0.5", "show");
		Assert.Equal("OnePlay", Engine.SceneName);
		foreach (string label in new[] { "player1_name \"Player1\"", "player2_name \"Player2\"", "player1_count \"3\"", "player2_count \"4\"", "player1_score \"0\"", "player2_score \"0\"" })
			Assert.Contains("label " + label, hud);
		Assert.Contains("puck p1 x 0.00 z -3.50", hud);

		// A swipe down the screen does not throw. The puck only slides sideways to x 0.75 and
		// keeps its z of -3.5.
		game.Run("swipe 420 30 420 5 0.2", "wait 1");
		GameObject p1 = Game.Puck("p1");
		Assert.Equal(0.75f, p1.transform.position.x, 2);
		Assert.Equal(-3.5f, p1.transform.position.z, 2);

		Assert.Contains("sound: _audioCliphuadong plays", game.Run(Good, "wait 2"));
		Assert.True(p1.transform.position.z > 2);
		// The camera follows the thrown puck and keeps it about 5.5 units ahead, the distance at
		// which a puck waits at the start.
		Assert.InRange(p1.transform.position.z - 5.5f - Camera.main.transform.position.z, -0.2f, 0.2f);

		game.PlayRound(Throwing(Good), () => Game.Puck("c1") != null);
		// Sixty 0.02-second frames (1.2 seconds) must see player2_turn both present and absent, so
		// it blinks while the computer plays.
		var blinks = Enumerable.Range(0, 60).Select(i => { game.Run("wait 0.02"); return GameObject.Find("player2_turn") != null; }).ToList();
		Assert.Contains(true, blinks);
		Assert.Contains(false, blinks);

		string end = game.PlayRound(Throwing(Good), BoardShown) + game.Run("show");
		Assert.Equal("p1 c1 p2 c2 p3 c3 p4 c4", Game.Order());
		Assert.Equal(Score.current_score_Player1_score, Score.Player_Score);
		int player = Score.current_score_Player1_score, computer = Score.current_score_Computer_Score;
		// A draw plays the lose clip and shows draw_this_match instead of a winner's name.
		Assert.Contains(player == computer ? "_audioCliplose plays" : "_audioClipwin plays", end);
		if (player == computer)
			Assert.Contains("draw_this_match", end);
		else
		{
			Assert.Contains("label winner_name_label \"" + (player > computer ? "Player1" : "Player2") + "\"", end);
			Assert.Contains("label score_label \"" + System.Math.Max(player, computer) + "\"", end);
		}
	}

	[Fact]
	public void TheRoundWinnerOpensTheNextRoundAndAFifteenTotalEndsTheMatch()
	{
		using var game = OnePlay(24);
		// Short throws never reach the scoring area, so the player scores 0. With seed 24 the
		// computer scores between 1 and 14, so the board offers the under-15 button.
		string first = game.PlayRound(Throwing(Short), BoardShown) + game.Run("show");
		int computer = Score.Computer_Score;
		Assert.Equal(0, Score.Player_Score);
		Assert.InRange(computer, 1, 14);
		Assert.Contains("buttons: pauseBtnClick win_pause_less15 mainbtn", first);
		Assert.DoesNotContain("interShowAdmobIntertitial", first);

		// The computer won the round, so the next round opens with only c1 on the table.
		game.Run("click win_pause_less15", "wait 0.1");
		Assert.Equal("c1", Game.Order());
		Assert.Equal(computer, Score.Computer_Score);
		// Forcing the player's total to 15 makes this round end the match. The order shows that
		// the computer still throws first.
		Score.Player_Score = 15;
		string final = game.PlayRound(Throwing(Good), BoardShown) + game.Run("show");
		Assert.Equal("c1 p1 c2 p2 c3 p3 c4 p4", Game.Order());
		Assert.Contains("buttons: pauseBtnClick mainbtn retrybtn", final);
		Assert.Contains("label winner_Namemorethan15 \"" + (ButtonShow.instance.is_player1win ? "Player1" : ButtonShow.instance.is_computerwin ? "Player2" : "") + "\"", final);
		Assert.DoesNotContain("interShowAdmobIntertitial", final);
		// This first finished match counts 1 in ShuffleAdsCount and shows no interstitial. The
		// second, at 2, shows one.
		Assert.Equal(1, PlayerPrefs.GetInt("ShuffleAdsCount", 0));

		game.Run("click retrybtn", "wait 0.1");
		// Retry starts again from p1 with both totals back at 0.
		Assert.Equal("p1", Game.Order());
		Assert.Equal(0, Score.Player_Score + Score.Computer_Score);
		Score.Computer_Score = 15;
		Assert.Contains("activity: interShowAdmobIntertitial", game.PlayRound(Throwing(Short), BoardShown));
		Assert.Equal(2, PlayerPrefs.GetInt("ShuffleAdsCount", 0));
		Assert.Contains("scene: BeginScene", game.Run("click mainbtn"));
	}

	[Fact]
	public void PauseStopsTimeAndMusicUntilResumedAndTheMenuButtonsLeave()
	{
		using var game = OnePlay(3);
		string paused = game.Run("swipe 240 30 240 400 0.25", "wait 0.5", "click pauseBtnClick", "show");
		Assert.Contains("buttons: pauseBtnClick mainmenu retry pausebtn", paused);
		Assert.Contains("sound: backmusic_Obj(Clone) paused", paused);
		Assert.Contains("sound: _audioCliphuadong paused", paused);
		float z = Game.Puck("p1").transform.position.z;
		game.Run("wait 2");
		// With timeScale at 0, two seconds of frames leave the puck exactly where it was.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(z, Game.Puck("p1").transform.position.z);

		string resumed = game.Run("click pausebtn", "wait 0.5");
		Assert.Contains("sound: backmusic_Obj(Clone) plays", resumed);
		Assert.Contains("sound: _audioCliphuadong plays", resumed);
		Assert.True(Game.Puck("p1").transform.position.z > z);

		game.PlayRound(Throwing(Good), () => Game.Puck("c1") != null);
		// Escape during the computer's turn shows the pause buttons and freezes c1. A second
		// Escape hides them and c1 moves on past z 0.
		game.Run("key escape", "wait 3");
		Assert.True(ButtonShow.ShowOrNot);
		Assert.Equal(0, Game.Puck("c1").GetComponent<Rigidbody>().velocity.sqrMagnitude);
		game.Run("key escape", "wait 3");
		Assert.False(ButtonShow.ShowOrNot);
		Assert.True(Game.Puck("c1").transform.position.z > 0);

		// Losing focus brings up the same pause buttons.
		Assert.Contains("buttons: pauseBtnClick mainmenu retry pausebtn", game.Run("focus off", "show"));
		Assert.Contains("scene: BeginScene", game.Run("click mainmenu"));
	}

	[Fact]
	public void APuckOffTheSideFallsOntoTheFrameNeverScoresAndTheTurnPasses()
	{
		using var game = OnePlay(1);
		// A swipe to the screen's right corner carries p1 off the lane. A height under 5.1 with
		// |x| over 0.9 means it lies on the frame.
		string fall = game.Run("swipe 240 30 480 400 0.25", "wait 3");
		GameObject p1 = Game.Puck("p1");
		Assert.Contains("sound: _audioClipdiaoluo plays", fall);
		Assert.True(p1.transform.position.y < 5.1f && System.Math.Abs(p1.transform.position.x) > 0.9f);
		// With its CollisionScript removed, the fallen puck can no longer score.
		Assert.Null(p1.GetComponent<CollisionScript>());
		game.Run("wait 1.5");
		Assert.NotNull(Game.Puck("c1"));
	}

	[Fact]
	public void AHigherFrictionSettingStopsTheSameThrowSooner()
	{
		// Each call starts a fresh game, so only the friction setting differs between throws.
		float Throw(string setting)
		{
			using var game = new Game();
			if (setting != null)
				game.Run("click Setting", "slide friction " + setting, "click Back");
			game.Run("click OnePlay", "wait 0.5", "swipe 240 30 240 370 0.25", "wait 12");
			Rigidbody p1 = Game.Puck("p1").GetComponent<Rigidbody>();
			// Drag is 0.06 times the setting. The default setting of 0.5 gives 0.06 × 0.5 = 0.03,
			// and "1" gives 0.06.
			Assert.Equal(setting == null ? 0.03f : 0.06f * float.Parse(setting), p1.drag, 5);
			Assert.Equal(setting == null ? 0.5f : float.Parse(setting), PlayerPrefs.GetFloat("friction", -1));
			return p1.transform.position.z;
		}
		Assert.True(Throw("1") < Throw("0"));
		// With no setting saved, the throw ends within 0.01 of the one made with 0.5, which is the
		// default.
		Assert.Equal(Throw(null), Throw("0.5"), 2);
	}
}
