// The host's part that Unity's scene files would hold: it registers the scenes in build order and
// creates each one's objects in code, with the values that an inspector would hold. Art and sound are
// blank placeholders.
using System;
using UnityEngine;

/// <summary>
/// stages and levels are parallel arrays, so levels[i] is the level of stages[i] and Stage reads
/// both with one index. Stage_S sits at index 8 (Hard) and Stage_SE at index 9 (Endless).
/// </summary>
public static class Scenes {
	static readonly string[] stages = { "Stage_1", "Stage_2", "Stage_3", "Stage_T", "Stage_M", "Stage_G", "Stage_K", "Stage_N", "Stage_S", "Stage_SE" };
	static readonly string[] levels = { "Easy", "Easy", "Easy", "Normal", "Normal", "Normal", "Hard", "Hard", "Hard", "Endless" };

	/// <summary>
	/// Build indexes follow call order: Title 0, Menu 1, Stage_1 2, Stage_1T 3, and so on up to
	/// Stage_S 18 and Stage_ST 19. Stage_SE comes last at 20 and has no T scene, which is why the
	/// loop stops at index 8.
	/// </summary>
	public static void Register() {
		Engine.Register("Title", Title);
		Engine.Register("Menu", Menu);
		for (int i = 0; i < 9; i++) {
			// The name is copied into a variable declared inside the loop, so each lambda keeps
			// its own stage. A lambda that read stages[i] would see i after the loop had ended,
			// which is 9.
			string stage = stages[i];
			Engine.Register(stage, () => Stage(stage));
			Engine.Register(stage + "T", () => Stage(stage + "T"));
		}
		Engine.Register("Stage_SE", () => Stage("Stage_SE"));
	}

	static void Title() {
		// Only Title builds a SoundManager. Its Awake marks it DontDestroyOnLoad, so the same one
		// survives into Menu and every stage. Ten SE clips cover the effect_type values up to 9.
		SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		sound.BGM = Clips("BGM", 2);
		sound.SE = Clips("SE", 10);
		GameObject title = new GameObject("title");
		title.AddComponent<surf_title>();
		title.AddComponent<tap_start>();
		new GameObject("playgame").AddComponent<playgame>();
	}

	static void Menu() {
		GameObject menu = new GameObject("Menu");
		surf_menu m = menu.AddComponent<surf_menu>();
		Part("obj", menu);
		m.zen = 10;
		m.Stage = new string[10];
		m.b_name = new string[10];
		// key_highscore, Stage_jump and Stage all share the same stages array, not copies of it.
		// Stage's highScoreKey for a plain stage therefore equals the menu's key at the same
		// index.
		m.key_highscore = stages;
		m.nanido = levels;
		m.Stage_jump = stages;
		m.spawn = new GameObject[10];
		m.spawnB = new GameObject[10];
		// The labels count from 1: i = 0 gives "Stage 1", "Board 1", "preview_1" and "board_1".
		for (int i = 0; i < 10; i++) {
			m.Stage[i] = "Stage " + (i + 1);
			m.b_name[i] = "Board " + (i + 1);
			m.spawn[i] = Engine.Prefab("preview_" + (i + 1));
			m.spawnB[i] = Engine.Prefab("board_" + (i + 1));
		}
		m.jpSurfboardText = Text("jpSurfboardText", menu);
		m.StageText = Text("StageText", menu);
		m.jpNanidoText = Text("jpNanidoText", menu);
		m.highScoreGUIText = Text("highScoreGUIText", menu);
		Arrow("left", -1, 0);
		Arrow("right", 1, 0);
		Arrow("up", 0, 1);
		new GameObject("confirm").AddComponent<tap_to_sea>();
		new GameObject("ranking").AddComponent<to_reader>();
		new GameObject("trophy").AddComponent<to_jisseki>();
		new GameObject("haikei").AddComponent<haikei>().msc = 0;
		new GameObject("Banner").AddComponent<NendAdBanner>();
		new GameObject("inter").AddComponent<inter>();
	}

	/// <summary>
	/// Every stage, led by its scene name: a stage's name with a T added (Stage_1T, Stage_TT) is its
	/// time attack, Stage_SE is endless and Stage_S the last stage.
	/// </summary>
	static void Stage(string name) {
		bool endless = name == "Stage_SE";
		// Every time attack name is 8 characters long ("Stage_1T", "Stage_TT"), but so is
		// "Stage_SE", which is why endless is excluded. Cutting back to 7 characters turns
		// "Stage_TT" into "Stage_T", which is index 3.
		bool timeAttack = name.Length == 8 && !endless;
		int index = Array.IndexOf(stages, timeAttack ? name.Substring(0, 7) : name);
		// The result panel is built first so that events.go and countdown.go both refer to the
		// same object.
		GameObject result = Result();

		GameObject board = new GameObject("score_board");
		surf_score score = board.AddComponent<surf_score>();
		// For a time attack, "Stage_1T" gives the key "Stage_1_T". Any other scene uses its own
		// name as the key.
		score.highScoreKey = timeAttack ? stages[index] + "_T" : name;
		score.Endless = endless;
		score.Last = name == "Stage_S";
		score.scoreGUIText = Text("scoreGUIText", board);
		score.highScoreGUIText = Text("highScoreGUIText", board);
		score.LevelGUIText = Text("LevelGUIText", board);

		Ivent events = new GameObject("Ivent").AddComponent<Ivent>();
		events.go = result;
		events.Endless = endless;
		events.TimeAttack = timeAttack;
		// Taking Stage_MT as an example, index 4 is Normal. hard is set whenever neither flag is
		// set, so Endless (index 9) counts as hard. houdai holds for indexes 7, 8 and 9, which are
		// Stage_N, Stage_S and Stage_SE.
		events.eazy = levels[index] == "Easy";
		events.normal = levels[index] == "Normal";
		events.hard = !events.eazy && !events.normal;
		events.houdai = index >= 7;
		events.saigo = Warning("saigo");
		events.ts = Warning("tsuru");

		GameObject spawner = new GameObject("spawn");
		spawner.transform.position = new Vector2(8, 0);
		spawn waves = spawner.AddComponent<spawn>();
		GameObject bubble = Engine.Prefab("awa");
		// This prefab bubble gets X = 2, while the scene's own awa object further down gets X =
		// -2.
		bubble.AddComponent<awa>().X = 2;
		waves.awa = new[] { bubble };
		waves.awa2 = Blank("takasio");
		waves.awaG = Blank("wave_G");
		waves.awaK = Blank("wave_K");
		waves.awaKG = Blank("wave_KG");
		waves.awaK2 = Blank("wave_K2");
		waves.awaKK = Blank("wave_KK");
		GameObject jellyfish = Engine.Prefab("kurage");
		jellyfish.tag = "Enemy";
		jellyfish.AddComponent<kurage_resq>();
		waves.awaKKK = new[] { jellyfish };
		waves.ivent2 = Warning("takasio_warning");
		waves.iventG = Warning("wave_G_warning");
		waves.iventK = Warning("wave_K_warning");
		waves.iventKG = Warning("wave_KG_warning");
		waves.iventK2 = Warning("wave_K2_warning");
		waves.iventKK = Warning("wave_KK_warning");
		waves.iventKKK = Warning("kurage_warning");
		// Because iventKKK is a prefab, Part makes this child a prefab too. Instantiate then
		// copies it together with its parent.
		Part("ivent", waves.iventKKK);
		waves.some = 3;
		waves.some2 = 10;
		waves.some3 = 5;
		waves.niko = 5;

		Rain rain = new GameObject("Rain").AddComponent<Rain>();
		rain.rain = Blank("drop");
		rain.x = -8;
		rain.y = 8;
		rain.fix = 10;
		rain.ivent = Warning("oame_warning");
		rain.ivent2 = Warning("ame_warning");
		GameObject fan = new GameObject("propela");
		fan.transform.rotation = Quaternion.Euler(0, 0, 110);
		propela spin = fan.AddComponent<propela>();
		spin.speedA = 1;
		spin.speedB = 5;
		spin.ivent = Warning("propela_warning");
		ooshike storm = new GameObject("ooshike").AddComponent<ooshike>();
		storm.speed = 0.1f;
		storm.wait = 1;
		storm.ivent = Warning("ooshike_warning");
		GameObject calm = new GameObject("nagi");
		calm.transform.position = new Vector2(-2, -8);
		nagi still = calm.AddComponent<nagi>();
		still.speed = 0.1f;
		still.ivent = Warning("nagi_warning");

		GameObject left = Body("momo_L");
		momo_left legL = left.AddComponent<momo_left>();
		// The chained assignment sets both speed and speed2 to 0.01.
		legL.speed = legL.speed2 = 0.01f;
		legL.Gyro_on = false;
		left.AddComponent<body_hantei>();
		GameObject right = Body("momo_R");
		momo_right legR = right.AddComponent<momo_right>();
		legR.speed = legR.speed2 = 0.01f;
		legR.Gyro_on = false;
		right.AddComponent<body_hanteiR>();
		Body("tumasaki1").AddComponent<body_hanteiLL>();
		Body("tumasaki2").AddComponent<body_hanteiRR>();
		Toe("tsumasaki_M_L");
		Toe("tsumasaki_M_R");
		new GameObject("toe_button").AddComponent<Change_bottom>();

		Cont_spawn controls = new GameObject("Cont_spawn").AddComponent<Cont_spawn>();
		// Cont and Cont2 are prefabs, so the components added to their children are not queued to
		// wake. They only wake on the copies that Instantiate makes.
		controls.Cont = Engine.Prefab("Cont");
		Part("Yajirushi", controls.Cont);
		Normal_bottom normal = Part("Normal_bottom", controls.Cont).AddComponent<Normal_bottom>();
		normal.Z = 1;
		normal.aikata = "momo_R";
		controls.Cont2 = Engine.Prefab("Cont2");
		Part("left_button", controls.Cont2).AddComponent<NGUI_buttom_sq>();
		// Only the right button has left set to false; the left button keeps the class default.
		Part("right_button", controls.Cont2).AddComponent<NGUI_buttom_sq>().left = false;

		GameObject count = Engine.Prefab("CountDown");
		Countdown countdown = count.AddComponent<Countdown>();
		// The GUIText sits on the CountDown prefab itself rather than on a child.
		countdown.CountGUIText = count.AddComponent<GUIText>();
		countdown.go = result;
		new GameObject("Count_spawn").AddComponent<Count_spawn>().Count = count;
		Score_up up = new GameObject("Score_up").AddComponent<Score_up>();
		up.speed = 10;
		up.levelup = 2;
		new GameObject("Tatch").AddComponent<Tatch>();
		new GameObject("Killzone").AddComponent<KillAll>();
		if (timeAttack) {
			// This object has no components. It is created only for time attack, so
			// GameObject.Find("Time") succeeds in those scenes and returns null in all others.
			new GameObject("Time");
		}
		new GameObject("Finish_ball").tag = "Finish";
		new GameObject("Respawn").tag = "Respawn";
		if (name == "Stage_S") {
			new GameObject("kamihikouki");
		}
		new GameObject("Player").tag = "Player";
		new GameObject("gameplay_now").AddComponent<gameplay_now>();
		GameObject banner = new GameObject("Banner");
		banner.AddComponent<NendAdBanner>();
		banner.AddComponent<hidebanner>();
		new GameObject("haikei").AddComponent<haikei>().msc = 1;
		GameObject bubbles = new GameObject("awa");
		bubbles.transform.position = new Vector2(5, 5);
		bubbles.AddComponent<awa>().X = -2;
		kieru foam = new GameObject("kieru").AddComponent<kieru>();
		foam.Des = 5;
		foam.Des2 = 10;
		GameObject drifting = new GameObject("kurage");
		drifting.tag = "Enemy";
		drifting.AddComponent<kurage_resq>();
	}

	/// <summary>
	/// The result that the round's end and the countdown put up.
	/// </summary>
	static GameObject Result() {
		// Result is a prefab, so every Part under it is also kept out of the scene. When
		// Instantiate copies the panel, it points the texts fields at the copy's own children.
		GameObject result = Engine.Prefab("result");
		surf_scoreG texts = result.AddComponent<surf_scoreG>();
		texts.usGUIText = Text("usGUIText", result);
		// usGUIText is the only text filled in here; the other texts start with no text.
		texts.usGUIText.text = "Game Over";
		texts.jpGUIText = Text("jpGUIText", result);
		texts.jp2GUIText = Text("jp2GUIText", result);
		texts.highScoreGUIText = Text("highScoreGUIText", result);
		texts.newboardGUIText = Text("newboardGUIText", result);
		result.AddComponent<gameplay_run>();
		result.AddComponent<koukoku>();
		Part("Share", result).AddComponent<click_SNS>();
		GameObject retry = Part("Retry", result);
		retry.AddComponent<SpriteRenderer>();
		retry.AddComponent<SurfRetry>();
		GameObject giveup = Part("Giveup", result);
		giveup.AddComponent<SpriteRenderer>();
		giveup.AddComponent<SurfGiveup>();
		return result;
	}

	static AudioClip[] Clips(string kind, int count) {
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) {
			clips[i] = new AudioClip();
			// The names come out as "BGM 0" to "BGM 1" and "SE 0" to "SE 9". They are what Host's
			// show prints, because Object.ToString returns the name.
			clips[i].name = kind + " " + i;
		}
		return clips;
	}

	/// <summary>
	/// A child, out of the scene when its parent is.
	/// </summary>
	static GameObject Part(string name, GameObject parent) {
		// A parent outside the scene gets a prefab child, and a scene parent gets a scene child.
		// Because the child is attached through transform.parent, Destroy and Load remove it with
		// its parent and Instantiate copies it along.
		GameObject go = Array.IndexOf(Engine.Objects, parent) < 0 ? Engine.Prefab(name) : new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	static GUIText Text(string name, GameObject parent) {
		return Part(name, parent).AddComponent<GUIText>();
	}

	static void Arrow(string name, int move, int sai) {
		sankaku arrow = new GameObject(name).AddComponent<sankaku>();
		arrow.move = move;
		arrow.sai = sai;
	}

	/// <summary>
	/// An event's warning, which goes after 3 to 5 s.
	/// </summary>
	static GameObject Warning(string name) {
		// Each call makes a separate prefab, so no two events share a warning.
		GameObject warning = Engine.Prefab(name);
		kieru gone = warning.AddComponent<kieru>();
		gone.Des = 3;
		gone.Des2 = 5;
		return warning;
	}

	static GameObject[] Blank(string name) {
		// This is a one-element array holding a prefab with no components.
		return new[] { Engine.Prefab(name) };
	}

	static GameObject Body(string name) {
		GameObject go = new GameObject(name);
		// The SpriteRenderer has no sprite, so Host's where prints a colour for these objects but
		// no "showing" part.
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	static void Toe(string name) {
		Sprite_ch toe = Body(name).AddComponent<Sprite_ch>();
		// The two sprites differ only by their names.
		toe.A = new Sprite { name = "toe A" };
		toe.B = new Sprite { name = "toe B" };
	}
}
