using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine with the example's scenes and "Title" open, and drives the
/// game as the host does.
/// </summary>
public abstract class Game {
	protected Game() {
		System.Console.SetError(TextWriter.Null);
		Engine.Reset();
		Scenes.Register();
		Engine.Load("Title");
	}

	protected static void Do(params string[] lines) {
		foreach (string line in lines) {
			Host.Command(line, TextWriter.Null);
		}
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static T Get<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	protected static PlayGamesPlatform Platform { get { return (PlayGamesPlatform)Social.Active; } }

	/// <summary>
	/// The SE clips played so far, in order.
	/// </summary>
	protected static string[] Sounds() {
		return SoundManager.Instance.gameObject.GetComponents<AudioSource>().SelectMany(s => s.oneShots).Select(c => c.name).ToArray();
	}

	/// <summary>
	/// Saved PlayerPrefs, as "key=value;key=value".
	/// </summary>
	protected static void Saved(string prefs) {
		foreach (string pref in prefs.Split(';', System.StringSplitOptions.RemoveEmptyEntries)) {
			PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
		}
	}

	protected static void ToMenu() {
		Do("key Jump", "wait 1.5");
	}

	/// <summary>
	/// From the title, through the menu on entry sai, into its stage; returns when the stage has loaded.
	/// </summary>
	protected static void Play(int sai, bool timeAttack = false) {
		PlayerPrefs.SetInt("UI_sai", sai);
		ToMenu();
		if (timeAttack) {
			Do("send up OnClick", "wait 1");
		}
		Enter();
	}

	/// <summary>
	/// Confirms the menu's entry; returns when the stage has loaded, or after a second.
	/// </summary>
	protected static void Enter() {
		Do("send confirm OnClick");
		for (int i = 0; i < 60 && Application.loadedLevelName == "Menu"; i++) {
			Engine.Run(1 / 60f);
		}
	}

	protected static void Drown() {
		Do("enter Player Count_spawn", "wait 4.5");
	}
}
