// Stand-in for the Unity engine: sound, sprites, animation, colliders and UI as plain values; nothing is played or drawn.
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioSource : Component {

		public AudioClip clip;

		public bool loop;

		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play () {
		
			isPlaying = true;
			
		}

		public void Stop () {
		
			isPlaying = false;
			
		}
	}

	// A named blank placeholder.
	public class AudioClip : Object {

		public AudioClip (string name) {
		
			this.name = name;
			
		}
	}

	// A named blank placeholder.
	public class Sprite : Object {

		public Sprite (string name) {
		
			this.name = name;
			
		}
	}

	public class SpriteRenderer : Component {

		public Sprite sprite;

		public bool enabled = true;

	}

	public class Animator : Component {

		public Dictionary<string, int> parameters = new Dictionary<string, int>();

		public void SetInteger (string name, int value) {
		
			// Any name is stored here, while Unity's SetInteger only sets parameters its
			// controller defines.
			parameters[name] = value;
			
		}

		internal override Component Copy () {
		
			Animator copy = (Animator)base.Copy();
			copy.parameters = new Dictionary<string, int>(parameters);
			
			return copy;
			
		}
	}

	public class Collider : Component {

		public bool enabled = true;

	}

	public class BoxCollider : Collider {

		public Vector3 size = new Vector3(1, 1, 1);

	}
}

namespace UnityEngine.UI {

	public class Image : Component {

		public Sprite sprite;

	}

	public class Text : Component {

		public string text = "";

	}

	// Select remembers the selected button, so the host can show it.
	public class Button : Component {

		public static Button selected;

		public void Select () {
		
			selected = this;
			
		}
	}
}
