/*
 * Drives each job through the host's text commands, then checks the scene, saved PlayerPrefs,
 * sounds and Play Games platform. Prefs are set with Saved before ToMenu or Play, so they are in
 * place when the menu or stage loads. Timing checks bracket an event with two waits, one just
 * short of it and one just past it, so both early and late behaviour fail. Loops that call
 * Engine.Run directly stop once the awaited object or scene appears and are bounded, so a missing
 * event fails the next assert instead of hanging.
 */
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job in shared/jobs.md, in its order.
/// </summary>
public class JobTests : Game {

	[Theory]
	[InlineData("key Jump")]
	[InlineData("tap")]
	public void TitleOpensTheMenuOneSecondAfterJumpOrATouch(string input) {
		// Waiting 0.9 s and then 0.2 s brackets the one-second delay. The scene must still be
		// Title at 0.9 s, with SE 3 already played for the press, and Menu by 1.1 s.
		Do(input, "wait 0.9");
		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Equal("SE 3", Sounds().Last());
		Do("wait 0.2");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PlayGamesSignsInAndStepsTheFirstAchievement() {
		// A tenth of a second on Title is enough for sign-in to finish and for Mg to get its first
		// step.
		Do("wait 0.1");
		Assert.True(((PlayGamesLocalUser)Social.localUser).authenticated);
		Assert.Equal(1, Platform.steps["PLAY_GAMES_ID_Mg"]);
	}

	[Fact]
	public void MenuArrowsWrapAndRedrawTheEntry() {
		// The saved 3500 shows as 350m, the saved value divided by ten. With Stage_1_S at 100 the
		// board name is framed by stars, which Board 2 below, with no such key, lacks.
		Saved("Stage_1=3500;Stage_1_S=100");
		ToMenu();
		Do("wait 1");
		surf_menu menu = Get<surf_menu>();
		Assert.Equal(new[] { "☆Board 1☆", "Stage 1", "Easy", "HighScore : 350m" }, Labels(menu));
		Assert.NotNull(Find("preview_1(Clone)"));
		Assert.Equal(3, Engine.Objects.Count(o => o.name == "board_1(Clone)"));
		// Three lefts from entry 1 pass the gyro and quit entries and land on Stage 10, whose
		// labels read "????" because nothing saved opens it.
		Do("send left OnClick", "wait 1", "send left OnClick", "wait 1", "send left OnClick", "wait 1");
		Assert.Equal(new[] { "????", "Stage 10", "????", "HighScore : none" }, Labels(menu));
		Do("send right OnClick", "wait 1");
		Assert.Equal("Quit the game?", menu.StageText.text);
		// One right from Stage 10 showed the quit entry, and three more pass the gyro entry and
		// entry 1 to reach entry 2. The ring's order is therefore 10, quit, gyro, 1, 2, and the
		// entry the menu stops on is saved to UI_sai.
		Do("send right OnClick", "wait 1", "send right OnClick", "wait 1", "send right OnClick", "wait 1");
		Assert.Equal(new[] { "Board 2", "Stage 2", "Easy", "HighScore : 0m" }, Labels(menu));
		Assert.Null(Find("board_2(Clone)"));
		Assert.Equal(2, PlayerPrefs.GetInt("UI_sai"));
	}

	/// <summary>
	/// Gathers the four menu labels in the order the arrays above list them.
	/// </summary>
	static string[] Labels(surf_menu menu) {
		return new[] { menu.jpSurfboardText.text, menu.StageText.text, menu.jpNanidoText.text, menu.highScoreGUIText.text };
	}

	[Theory]
	[InlineData(0, "send up OnClick", 1, "Gyro sensor On", "Cont(Clone)")]
	[InlineData(1, "send confirm OnClick", 0, "Gyro sensor Off", "Cont2(Clone)")]
	public void TheGyroEntryFlipsTheSettingThatPicksTheStageControls(int before, string press, int after, string label, string controls) {
		// Each row starts from one Gyro_bool value and flips it with a different button on the
		// gyro entry, one left from entry 1. The flipped value then picks the stage's control
		// object (Cont for 1, Cont2 for 0) and momo_left's Gyro_on.
		Saved("Gyro_bool=" + before);
		ToMenu();
		Do("send left OnClick", "wait 1", press, "wait 1");
		Assert.Equal(after, PlayerPrefs.GetInt("Gyro_bool"));
		Assert.Equal(label, Get<surf_menu>().StageText.text);
		// One right returns to entry 1 before its stage is entered.
		Do("send right OnClick", "wait 1");
		Enter();
		Do("wait 0.1");
		Assert.NotNull(Find(controls));
		Assert.Equal(after == 1, Get<momo_left>().Gyro_on);
	}

	[Fact]
	public void UpFlipsTimeAttackAndConfirmStartsItsScene() {
		// 1234 saved shows as 123.4m, so the time-attack best is divided by ten like the normal
		// one.
		Saved("Stage_1_T=1234");
		ToMenu();
		Do("send up OnClick", "wait 1");
		surf_menu menu = Get<surf_menu>();
		Assert.Equal("Stage 1 TimeAttack", menu.StageText.text);
		Assert.Equal("HighScore : 123.4m", menu.highScoreGUIText.text);
		Enter();
		Assert.Equal("Stage_1T", Application.loadedLevelName);
	}

	[Fact]
	public void ConfirmOnTheQuitEntryQuitsAfterPointEightSeconds() {
		ToMenu();
		// Two lefts from entry 1 reach the quit entry. Waits of 0.7 s and 0.2 s bracket the 0.8 s
		// delay before Engine.Quitting is set.
		Do("send left OnClick", "wait 1", "send left OnClick", "wait 1", "send confirm OnClick", "wait 0.7");
		Assert.False(Engine.Quitting);
		Do("wait 0.2");
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void EscQuits() {
		ToMenu();
		Do("key Esc", "wait 0.1");
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void RankingAndTrophyButtonsOpenTheirScreensOncePerHalfSecond() {
		ToMenu();
		// The screens are detected by the lines they write to standard output. Output is swapped
		// for a StringWriter and restored in finally even if a command throws, so later output is
		// not swallowed.
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		try {
			// The second ranking press comes in the same instant and must be dropped, the trophy
			// press right after it must still open, and the ranking press 0.6 s later opens again.
			// That gives two Leaderboards lines and one Achievements line.
			Do("send ranking OnClick", "send ranking OnClick", "send trophy OnClick", "wait 0.6", "send ranking OnClick");
		} finally {
			System.Console.SetOut(console);
		}
		string[] lines = output.ToString().Split('\n');
		Assert.Equal(2, lines.Count(l => l.Trim() == "Leaderboards"));
		Assert.Equal(1, lines.Count(l => l.Trim() == "Achievements"));
	}

	[Theory]
	[InlineData(1, "9m", "HighScore : 9m")]
	[InlineData(10, "90point", "HighScore : 90point")]
	public void ScoreAddsTheZoneSpeedEveryTenthOfASecondFromThreeSeconds(int sai, string score, string best) {
		// Stage_S_S=100 opens stage 10, whose score reads in points instead of metres.
		Saved("Stage_S_S=100");
		Play(sai);
		// Nothing scores in the first 2.9 s in the zone. By 3.95 s stage 1 shows 9m and stage 10
		// shows 90point at speed 2, and the best label follows the run.
		Do("enter Player Score_up", "wait 2.9");
		surf_score board = Get<surf_score>();
		Assert.Equal(0, board.SNS(0));
		Do("wait 1.05");
		Assert.Equal(new[] { score, best, "speed 2" }, new[] { board.scoreGUIText.text, board.highScoreGUIText.text, board.LevelGUIText.text });
		// Leaving Score_up and staying on Tatch freezes the score and drops the speed to 0.
		Do("exit Player Score_up", "stay Player Tatch", "wait 1");
		Assert.Equal(score, board.scoreGUIText.text);
		Assert.Equal("speed 0", board.LevelGUIText.text);
	}

	[Theory]
	[InlineData(7, false, "takasio_warning SE 8;ame_warning SE 1;propela_warning SE 8;wave_K_warning SE 8;ooshike_warning SE 8;oame_warning SE 1")]
	[InlineData(7, true, "oame_warning SE 1;propela_warning SE 8")]
	[InlineData(10, false, "takasio_warning SE 8;propela_warning SE 8;ooshike_warning SE 8;kurage_warning SE 8;nagi_warning SE 8")]
	public void TheRoundRunsItsEventsWithTheirWarnings(int sai, bool timeAttack, string events) {
		// Stage_G and Stage_S_S open stages 7 and 10. Each event is a warning object's name and
		// its sound.
		Saved("Stage_G=2000;Stage_S_S=100");
		Play(sai, timeAttack);
		foreach (string e in events.Split(';')) {
			string[] warning = e.Split(' ', 2);
			int heard = Sounds().Length;
			// Runs the engine in half-second steps, up to 300 s, until this warning's clone
			// appears. Its sound must then be among those heard since the previous event was
			// found, so the events are matched in the listed order.
			for (int i = 0; i < 600 && Find(warning[0] + "(Clone)") == null; i++) {
				Engine.Run(0.5f);
			}
			Assert.NotNull(Find(warning[0] + "(Clone)"));
			Assert.Contains(warning[1], Sounds().Skip(heard));
		}
	}

	[Fact]
	public void LegButtonsMoveTheLegsAndTheToeButtonTogglesTheToes() {
		Play(1);
		momo_left left = Get<momo_left>();
		momo_right right = Get<momo_right>();
		// Up on the left button sets left.z to 1 with its toe off and the leg left of centre.
		// Releasing it returns z to 0.75, and down on the right sets right.z to 1 with its toe on.
		Do("wait 0.1", "send left_button UeButtonPressed", "wait 0.5");
		Assert.Equal(1, left.z);
		Assert.False(left.tsumasaki);
		Assert.True(left.transform.position.x < 0);
		Do("send left_button UeButtonReleased", "send right_button ShitaButtonPressed", "wait 0.1");
		Assert.Equal(0.75f, left.z);
		Assert.Equal(1, right.z);
		Assert.True(right.tsumasaki);
		// The first toe-button press sets both toes on with sprite toe B; the second sets both off
		// with toe A.
		Do("send right_button ShitaButtonReleased", "wait 0.1", "send toe_button OnClick", "wait 0.1");
		Assert.Equal(0.75f, right.z);
		Assert.Equal("toe B", Find("tsumasaki_M_L").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("toe B", Find("tsumasaki_M_R").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(left.tsumasaki && right.tsumasaki);
		Do("send toe_button OnClick", "wait 0.1");
		Assert.Equal("toe A", Find("tsumasaki_M_L").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(left.tsumasaki || right.tsumasaki);
	}

	[Fact]
	public void NormalBottomTurnsTheLeftToeOffAndHoldsItsLegAtZ() {
		// With Gyro_bool=1 the left toe starts on. Pressing Normal_bottom turns it off and pins
		// left.z to that component's Z.
		Saved("Gyro_bool=1");
		Play(1);
		momo_left left = Get<momo_left>();
		Do("wait 0.1");
		Assert.True(left.tsumasaki);
		Do("send Normal_bottom OnPress", "wait 0.1");
		Assert.False(left.tsumasaki);
		Assert.Equal(Find("Normal_bottom").GetComponent<Normal_bottom>().Z, left.z);
	}

	[Fact]
	public void TiltPastTheBorderMovesTheLegAndHoldingItSetsOffTheLongKnockBack() {
		Saved("Gyro_bool=1");
		Play(1);
		momo_left left = Get<momo_left>();
		// Holding a tilt of -0.5 for 1 s moves the left leg down and left while the right stays at
		// the origin. It also turns Yajirushi to 45 degrees and dims tumasaki1. Holding 3.5 s more
		// sets damageA, spawns tsuru and plays SE 2.
		Do("wait 0.1", "tilt -0.5", "wait 1");
		Assert.True(left.transform.position.x < 0 && left.transform.position.y < 0);
		Assert.Equal(Get<momo_right>().transform.position, new Vector3(0, 0, 0));
		Assert.Equal(Quaternion.Euler(0, 0, 45), Find("Yajirushi").transform.rotation);
		Assert.True(Find("tumasaki1").GetComponent<SpriteRenderer>().material.color.g < 1);
		Assert.False(left.damageA);
		Do("wait 3.5");
		Assert.True(left.damageA);
		Assert.NotNull(Find("tsuru(Clone)"));
		Assert.Contains("SE 2", Sounds());
	}

	[Theory]
	[InlineData("momo_L", "momo_L")]
	[InlineData("momo_R", "momo_R")]
	[InlineData("tumasaki1", "momo_L")]
	[InlineData("tumasaki2", "momo_R")]
	public void AJellyfishHitTintsAndKnocksBackTheLegForOneSecond(string part, string leg) {
		// Stage_K=2000 opens time-attack stage 8. The loop waits up to 30 s for the ivent object
		// to exist before the hit.
		Saved("Stage_K=2000");
		Play(8, true);
		for (int i = 0; i < 300 && Find("ivent") == null; i++) {
			Engine.Run(0.1f);
		}
		Transform legs = Find(leg).transform;
		Vector3 before = legs.position;
		// Toe parts move their own side's momo leg. The hit tints the part (1, 0.5, 0.5), plays SE
		// 2 and steps Hw. The leg has moved by 0.3 s and holds still between 1.1 and 1.3 s, with
		// the tint gone.
		Do("enter " + part + " kurage");
		Assert.Equal("SE 2", Sounds().Last());
		Assert.Equal(new Color(1f, 0.5f, 0.5f, 1f), Find(part).GetComponent<SpriteRenderer>().material.color);
		Assert.Equal(1, Platform.steps["PLAY_GAMES_ID_Hw"]);
		Do("wait 0.3");
		Assert.NotEqual(before, legs.position);
		Do("wait 0.8");
		before = legs.position;
		Do("wait 0.2");
		Assert.Equal(before, legs.position);
		Assert.Equal(new Color(1f, 1f, 1f, 1f), Find(part).GetComponent<SpriteRenderer>().material.color);
	}

	[Theory]
	[InlineData(false, "SE 0", "Game Over")]
	[InlineData(true, "SE 7", "your score is 60m")]
	public void TheCountdownCountsFromThreeThenEndsTheRound(bool timeAttack, string sound, string result) {
		Play(1, timeAttack);
		// Five seconds in Score_up put a score up first. The count then reads 3, 2 a second later
		// and 0 two seconds after that, and 1.1 s more removes it along with Ivent and
		// Finish_ball.
		Do("enter Player Score_up", "wait 5.05", "enter Player Count_spawn", "wait 0.1");
		GUIText count = Find("CountDown(Clone)").GetComponent<GUIText>();
		Assert.Equal("3", count.text);
		Do("wait 1");
		Assert.Equal("2", count.text);
		Do("wait 2");
		Assert.Equal("0", count.text);
		Do("wait 1.1");
		Assert.Null(Find("CountDown(Clone)"));
		Assert.Null(Find("Ivent"));
		Assert.Null(Find("Finish_ball"));
		// A normal round ends with SE 0 and "Game Over", a time-attack one with SE 7 and its
		// score. Either way the mode's saved best equals the final score.
		Assert.Equal(sound, Sounds().Last());
		Assert.Equal(result, Get<surf_scoreG>().usGUIText.text);
		Assert.Equal(Get<surf_score>().SNS(0), PlayerPrefs.GetInt(timeAttack ? "Stage_1_T" : "Stage_1"));
	}

	[Fact]
	public void TheRoundsEndClearsTheStageAndSavesTheBest() {
		Play(1);
		// 145 s in the zone clears stage 1. The best 13700 and Stage_1_S=100 are saved, the key
		// that framed the board name in stars above.
		Do("enter Player Score_up", "wait 145");
		Assert.Null(Find("Finish_ball"));
		Assert.Null(Find("Killzone"));
		surf_scoreG result = Get<surf_scoreG>();
		Assert.Equal("Mastered Riding!", result.usGUIText.text);
		Assert.Equal("You are New Record Holder!!", result.highScoreGUIText.text);
		Assert.Equal("You got a Next Board!!", result.newboardGUIText.text);
		Assert.Equal(100, PlayerPrefs.GetInt("Stage_1_S"));
		Assert.Equal(13700, PlayerPrefs.GetInt("Stage_1"));
	}

	[Fact]
	public void AfterTheRoundTheScoreIsReportedSharedAndTheStageRetriedOrLeft() {
		Play(1);
		// 14 s sets AQ's progress to 100. Drowning then reports 1510 to Ag, which the share text
		// shows as 151m.
		Do("enter Player Score_up", "wait 14");
		Assert.Equal(100, Platform.progress["PLAY_GAMES_ID_AQ"]);
		Drown();
		Assert.Equal(1510, Platform.scores["PLAY_GAMES_ID_Ag"]);
		Assert.Equal(1, Platform.steps["PLAY_GAMES_ID_Jg"]);
		Do("send Share OnClick");
		Assert.Equal("Stage 1  151m デ、オボレチャッタ！ #Surfer_King", SocialConnector.text);
		// Retry reloads the same stage without the result object, and Giveup returns to Menu; 1.1
		// s covers each switch.
		Do("send Retry OnClick", "wait 1.1");
		Assert.Equal("Stage_1", Application.loadedLevelName);
		Assert.Null(Find("result(Clone)"));
		Drown();
		Do("send Giveup OnClick", "wait 1.1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AdsShowOnTheMenuAndResultAndTheStageHidesItsBanner() {
		// The interstitial count is compared to its value at the start. One show is expected on
		// the menu and one on the result.
		int shown = NendAdInterstitial.Instance.shown;
		ToMenu();
		Assert.Equal(shown + 1, NendAdInterstitial.Instance.shown);
		Assert.False(Find("Banner").GetComponent<NendAdBanner>().hidden);
		Enter();
		Do("wait 0.1");
		Assert.True(Find("Banner").GetComponent<NendAdBanner>().hidden);
		Drown();
		Assert.Equal(shown + 2, NendAdInterstitial.Instance.shown);
	}

	[Fact]
	public void SoundManagerLoopsEachScenesBgmAndPlaysSeAtItsVolumes() {
		// Title plays no BGM. The menu loops BGM 0 on source 0, sets 60 fps and applies the 0.5 SE
		// volume to source 1, while the same instance survives the load. The stage switches to BGM
		// 1, and drowning stops it.
		Do("wait 0.1");
		SoundManager sound = SoundManager.Instance;
		AudioSource[] sources = sound.gameObject.GetComponents<AudioSource>();
		Assert.False(sources[0].isPlaying);
		sound.volume.SE = 0.5f;
		ToMenu();
		Assert.Same(sound, SoundManager.Instance);
		Assert.True(sources[0].isPlaying && sources[0].loop);
		Assert.Equal("BGM 0", sources[0].clip.name);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(0.5f, sources[1].volume);
		Assert.Equal(new[] { "SE 3", "SE 5" }, Sounds());
		Enter();
		Assert.Equal("BGM 1", sources[0].clip.name);
		Drown();
		Assert.False(sources[0].isPlaying);
	}

	[Fact]
	public void SmallObjectsReturnVanishAndDestroy() {
		Play(1);
		// Finish_ball sends awa to x -2 or -3.5 at y 0. Staying in Respawn removes kurage within
		// 0.2 s. Colliding with Killzone removes Player and leaves kieru, which is gone 6 s later.
		Do("enter awa Finish_ball");
		Vector3 bubble = Find("awa").transform.position;
		Assert.True(bubble.x == -2 || bubble.x == -3.5f);
		Assert.Equal(0, bubble.y);
		Do("stay kurage Respawn", "wait 0.2", "collide Killzone Player", "wait 4.5");
		Assert.Null(Find("kurage"));
		Assert.Null(Find("Player"));
		Assert.NotNull(Find("kieru"));
		Do("wait 6");
		Assert.Null(Find("kieru"));
	}

	[Fact]
	public void GuiScalerCentresTheDesignOnTheScreen() {
		// On a 640×1280 screen the scale stays 1 and the 960-high design is centred: y = (1280 −
		// 960) / 2 = 160. On 1280×960, x = (1280 − 640) / 2 = 320, and GetRectHalf halves that to
		// 160 and the height to 480. The last argument is the decimal precision.
		Screen.width = 640;
		Screen.height = 1280;
		Rect tall = new GUi.GuiScaler().GetRect(0, 0, 640, 960);
		Assert.Equal(160, tall.y, 2);
		Assert.Equal(640, tall.width, 2);
		Screen.width = 1280;
		Screen.height = 960;
		GUi.GuiScaler wide = new GUi.GuiScaler();
		Assert.Equal(320, wide.GetRect(0, 0, 640, 960).x, 2);
		Rect half = wide.GetRectHalf(0, 0, 640, 960);
		Assert.Equal(160, half.x, 2);
		Assert.Equal(480, half.height, 2);
	}
}
