// Stand-in for the Unity engine (Unity can't run here): texts, sprites, colliders and audio. There is no
// renderer and no sound device: what they would show or play is kept so that it can be read.
using System.Collections.Generic;

namespace UnityEngine {

	public class GUIText : Component {
		public string text;
	}

	public class Sprite : Object {
	}

	public class Material {
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Material material = new Material();

		internal override Component Clone() {
			SpriteRenderer copy = (SpriteRenderer)base.Clone();
			copy.material = new Material();
			copy.material.color = material.color;
			return copy;
		}
	}

	public class Collider2D : Component {
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public float volume = 1f;
		public bool isPlaying;
		/// <summary>
		/// Each clip that PlayOneShot played, in order.
		/// </summary>
		public List<AudioClip> oneShots = new List<AudioClip>();

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
	}
}
