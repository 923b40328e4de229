using UnityEngine;
using Xunit;

public class TwoPlayTests
{
	static bool BoardShown() { return Two_ButtonShow.instance.isShowWhoWin; }

	// Player 1 throws short along the right edge, player 2 into the near scoring bands along the left edge.
	static string Throws()
	{
		Two_GolbalScript g = Two_GolbalScript.instance;
		if (g.whoseTurn)
			return null;
		return g.player1_isPlayeing ? "swipe 420 30 420 160 0.5" : g.player2_isPlaying ? "swipe 60 30 60 300 0.25" : null;
	}

	[Fact]
	public void TwoPlayersSwipeInTurnThroughRoundsToTheEndOfTheMatch()
	{
		using var game = new Game();
		game.Run("click Setting", "type player1 Ann", "type player2 Ben", "click Back");
		Engine.SendMessage(GameObject.Find("TwoPlay"), "OnClick");
		Assert.True(GameObject.Find("loading1") != null);
		string hud = game.Run("wait 0.5", "show");
		Assert.Equal("TwoPlay", Engine.SceneName);
		foreach (string label in new[] { "player1_name \"Ann\"", "player2_name \"Ben\"", "player1_count \"3\"", "player2_count \"4\"" })
			Assert.Contains("label " + label, hud);

		string first = game.PlayRound(Throws, BoardShown) + game.Run("show");
		Assert.Equal("p1 c1 p2 c2 p3 c3 p4 c4", Game.Order());
		Assert.Equal(0, Two_Score.Player1_Score);
		int ben = Two_Score.Player2_Score;
		Assert.InRange(ben, 1, 14);
		Assert.Contains("label winner_name_label \"Ben\"", first);
		Assert.Contains("label score_label \"" + ben + "\"", first);
		Assert.Contains("sound: _audioClipwin plays", first);

		game.Run("click win_pause_less15", "wait 0.1");
		Assert.Equal("c1", Game.Order());
		Assert.Equal(ben, Two_Score.Player2_Score);
		Two_Score.Player1_Score = 15;
		string final = game.PlayRound(Throws, BoardShown) + game.Run("show");
		Assert.Equal("c1 p1 c2 p2 c3 p3 c4 p4", Game.Order());
		Assert.Contains("buttons: pauseBtnClick mainbtn retrybtn", final);
		Assert.Contains("label winner_Namemorethan15 \"Ben\"", final);
		Assert.Contains("scene: BeginScene", game.Run("click mainbtn"));

		game.Run("click TwoPlay", "wait 0.5");
		Assert.Equal(0, Two_Score.Player2_Score);
		Assert.Contains("buttons: pauseBtnClick mainmenu retry pausebtn", game.Run(Throws(), "click pauseBtnClick", "show"));
		float z = Game.Puck("p1").transform.position.z;
		game.Run("wait 1");
		Assert.Equal(z, Game.Puck("p1").transform.position.z);
		game.Run("click pausebtn", "wait 1");
		Assert.True(Game.Puck("p1").transform.position.z > z);
		game.Run("key escape");
		Assert.True(Two_ButtonShow.ShowOrNot);
		game.Run("key escape");
		Assert.False(Two_ButtonShow.ShowOrNot);
		game.Run("focus off", "click retry", "wait 0.1");
		Assert.False(Two_ButtonShow.ShowOrNot);
		Assert.Equal("p1", Game.Order());
		Assert.Contains("scene: BeginScene", game.Run("focus off", "click mainmenu"));
	}
}
