// The host's part that Unity and the phone would do: it loads "Title", then reads commands, one a line,
// from standard input until it ends or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Host {
	/// <summary>
	/// How many of each AudioSource's one-shot clips show has printed.
	/// </summary>
	static readonly Dictionary<AudioSource, int> heard = new Dictionary<AudioSource, int>();

	public static void Main() {
		Scenes.Register();
		Engine.Load("Title");
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null) {
			Command(line, Console.Out);
		}
	}

	/// <summary>
	/// Does one command: wait SECONDS, tap, key NAME, send OBJECT MESSAGE, tilt Z, enter|stay|exit|collide
	/// A B, show or where OBJECT. What it shows goes to output.
	/// </summary>
	public static void Command(string line, TextWriter output) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		output.WriteLine("> " + line);
		switch (words[0]) {
		case "wait":
			Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			return;
		case "tap":
			Engine.Tap();
			return;
		case "key":
			Engine.Press(words[1]);
			return;
		case "tilt":
			float z = float.Parse(words[1], CultureInfo.InvariantCulture);
			Input.gyro.attitude = new Quaternion(0, 0, z, (float)Math.Sqrt(Math.Max(0, 1 - z * z)));
			return;
		case "show":
			Show(output);
			return;
		case "send":
		case "where":
		case "enter":
		case "stay":
		case "exit":
		case "collide":
			break;
		default:
			output.WriteLine("unknown command: " + words[0]);
			return;
		}
		GameObject a = Find(words, 1, output);
		if (a == null) {
			return;
		}
		if (words[0] == "send") {
			a.SendMessage(words[2]);
			return;
		}
		if (words[0] == "where") {
			SpriteRenderer renderer = a.GetComponent<SpriteRenderer>();
			output.WriteLine(a.name + " at " + a.transform.position + " turned " + a.transform.rotation + (renderer != null ? " coloured " + renderer.material.color : "") + (renderer != null && renderer.sprite != null ? " showing " + renderer.sprite : ""));
			return;
		}
		GameObject b = Find(words, 2, output);
		if (b == null) {
			return;
		}
		if (words[0] == "collide") {
			a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
			b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
			return;
		}
		string message = words[0] == "enter" ? "OnTriggerEnter2D" : words[0] == "stay" ? "OnTriggerStay2D" : "OnTriggerExit2D";
		a.SendMessage(message, Collider(b));
		b.SendMessage(message, Collider(a));
	}

	/// <summary>
	/// The active object named by word i, or null after saying that there is none.
	/// </summary>
	static GameObject Find(string[] words, int i, TextWriter output) {
		GameObject go = i < words.Length ? GameObject.Find(words[i]) : null;
		if (go == null) {
			output.WriteLine("no such object: " + (i < words.Length ? words[i] : ""));
		}
		return go;
	}

	static Collider2D Collider(GameObject go) {
		return go.GetComponent<Collider2D>() ?? go.AddComponent<Collider2D>();
	}

	/// <summary>
	/// The open scene, every GUIText's text, the BGM that plays, PlayerPrefs and the SE played since the
	/// last show.
	/// </summary>
	static void Show(TextWriter output) {
		output.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject go in Engine.Objects) {
			foreach (GUIText text in go.GetComponents<GUIText>()) {
				output.WriteLine(go.name + ": " + text.text);
			}
		}
		foreach (AudioSource source in SoundManager.Instance.gameObject.GetComponents<AudioSource>()) {
			if (source.loop && source.isPlaying) {
				output.WriteLine("BGM " + source.clip);
			}
		}
		foreach (var pref in Engine.Prefs) {
			output.WriteLine(pref.Key + " = " + pref.Value);
		}
		foreach (AudioSource source in SoundManager.Instance.gameObject.GetComponents<AudioSource>()) {
			int shown;
			heard.TryGetValue(source, out shown);
			for (int i = shown; i < source.oneShots.Count; i++) {
				output.WriteLine("played " + source.oneShots[i]);
			}
			heard[source] = source.oneShots.Count;
		}
	}
}
