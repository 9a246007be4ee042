/*
 * Pins each rule the jobs depend on to data rows, one per branch: which saved scores open a stage,
 * what the result says against the best, when the countdown stops, how many rain drops fall, and
 * which leaderboard gets the score.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, a test for each branch that matters.
/// </summary>
public class RuleTests : Game {

	[Theory]
	[InlineData(2, "Stage_1=2000", "Stage_2")]
	[InlineData(2, "Stage_1=1999;Stage_1_T=2000", "Stage_2")]
	[InlineData(2, "Stage_1=1999", "Menu")]
	[InlineData(10, "Stage_S_S=100", "Stage_SE")]
	[InlineData(10, "Stage_S=5000", "Menu")]
	public void AStageOpensWhenTheOneBeforeHas2000OrStageNineIsCleared(int sai, string prefs, string scene) {
		// UI_sai makes the menu open on the tested entry. Stage 2 opens with 2000 in either
		// Stage_1 or Stage_1_T, and 1999 is not enough. Stage 10 opens on Stage_S_S=100, not on a
		// high Stage_S. A locked entry reads "????", and confirm then stays on Menu.
		Saved(prefs + ";UI_sai=" + sai);
		ToMenu();
		Assert.Equal(scene == "Menu", Get<surf_menu>().jpNanidoText.text == "????");
		Do("send confirm OnClick", "wait 1");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "", false, "でもあと、200mだけ進みたかった・・・", "")]
	[InlineData(1, "Stage_1=3000", false, "でもあと、300mだけ進みたかった・・・", "")]
	[InlineData(9, "Stage_N=2000", false, "でもあの最後の大波を超えたかった・・・", "")]
	[InlineData(9, "Stage_N=2000", true, "You are New Record Holder!!", "You got a EndlessGame!!")]
	[InlineData(10, "Stage_S_S=100", false, "Super Coolest New Record Holder!!", "")]
	[InlineData(10, "Stage_S_S=100;Stage_SE=500", false, "あと、500pointのカッコよさが足りない・・・", "")]
	public void TheResultSaysHowTheRunStoodAgainstTheBest(int sai, string prefs, bool clear, string record, string board) {
		// Drowning without ever entering Score_up gives a shortfall of 200m with nothing saved and
		// 300m with 3000 saved. A cleared stage 9 earns EndlessGame, and on stage 10 a saved 500
		// leaves it 500point short.
		Saved(prefs);
		Play(sai);
		if (clear) {
			Do("enter Player Score_up", "wait 300");
		} else {
			Drown();
		}
		surf_scoreG result = Get<surf_scoreG>();
		Assert.Equal(record, result.highScoreGUIText.text);
		// The board label may be null when no board is won, so it is compared as empty.
		Assert.Equal(board, result.newboardGUIText.text ?? "");
	}

	[Fact]
	public void LeavingTheZoneStopsTheCountdown() {
		Play(1);
		// Leaving after 1.5 s cancels the count: 4 s later there is no countdown or result, and
		// Ivent is still there.
		Do("enter Player Count_spawn", "wait 1.5", "exit Player Count_spawn", "wait 4");
		Assert.Null(Find("CountDown(Clone)"));
		Assert.Null(Find("result(Clone)"));
		Assert.NotNull(Find("Ivent"));
	}

	[Theory]
	[InlineData(4, "Stage_3=2000", "ame_warning", 10)]
	[InlineData(7, "Stage_G=2000", "oame_warning", 20)]
	public void RainDropsFixOnePerSecondOrTwiceAsManyTwiceAsFastWhenHeavy(int sai, string prefs, string warning, int drops) {
		Saved(prefs);
		Play(sai, true);
		// The warning comes by 15.1 s. Over the next 10.5 s stage 4 drops 10 and stage 7 drops 20,
		// each with SE 6.
		Do("wait 15.1");
		Assert.NotNull(Find(warning + "(Clone)"));
		Do("wait 10.5");
		Assert.Equal(drops, Engine.Objects.Count(o => o.name == "drop(Clone)"));
		Assert.Equal(drops, Sounds().Count(s => s == "SE 6"));
	}

	[Theory]
	[InlineData(1, true, null)]
	[InlineData(10, false, "PLAY_GAMES_ID_MQ")]
	public void TheResultReportsTheScoreToTheScenesLeaderboard(int sai, bool timeAttack, string leaderboard) {
		// Time-attack stage 1 reports no score while stage 10 reports to MQ; KA gets one step
		// either way.
		Saved("Stage_S_S=100");
		Play(sai, timeAttack);
		Do("enter Player Score_up", "wait 5");
		Drown();
		Assert.Equal(1, Platform.steps["PLAY_GAMES_ID_KA"]);
		if (leaderboard == null) {
			Assert.Empty(Platform.scores);
		} else {
			Assert.True(Platform.scores[leaderboard] > 0);
		}
	}
}
