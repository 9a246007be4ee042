using UnityEngine;

/// <summary>
/// Indexes into SoundManager's BGM clips; haikei casts its msc to it.
/// </summary>
public enum bgm_type {
}

/// <summary>
/// Indexes into SoundManager's SE clips, under the names that the scripts use.
/// </summary>
public enum effect_type {
	純粋クラゲ = 2,
	点滅 = 8,
	注意デス = 9,
}

/// <summary>
/// Plays the BGM and SE clips set on its object, at volume's volumes. The one in the first scene stays
/// across level loads.
/// </summary>
public class SoundManager : MonoBehaviour {
	public SoundVolume volume = new SoundVolume();
	public AudioClip[] BGM;
	public AudioClip[] SE;
	AudioSource BGMsource;
	AudioSource SEsource;
	static SoundManager instance;

	public static SoundManager Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<SoundManager>();
			}
			return instance;
		}
	}

	void Awake () {
		DontDestroyOnLoad(gameObject);
		BGMsource = gameObject.AddComponent<AudioSource>();
		BGMsource.loop = true;
		SEsource = gameObject.AddComponent<AudioSource>();
	}

	void Update () {
		BGMsource.mute = volume.Mute;
		SEsource.mute = volume.Mute;
		BGMsource.volume = volume.BGM;
		SEsource.volume = volume.SE;
	}

	public void PlayBGM (bgm_type type) {
		BGMsource.clip = BGM[(int)type];
		BGMsource.Play();
	}

	public void StopBGM () {
		BGMsource.Stop();
	}

	public void PlaySE (int index) {
		SEsource.PlayOneShot(SE[index]);
	}

	public void PlaySE (effect_type type) {
		PlaySE((int)type);
	}
}
