// Stand-in for the game engine (UnityEngine): the built-in components and assets that the game's
// scripts use. Sprites and clips are named blanks; audio keeps its state and makes no sound.
namespace UnityEngine {

	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		// The active camera tagged MainCamera.
		public static Camera main {
			get {
				foreach(GameObject go in Engine.Active())
					if(go.tag == "MainCamera" && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		float unitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y + (p.y - Screen.height / 2f) * unitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / unitsPerPixel + Screen.width / 2f, (p.y - c.y) / unitsPerPixel + Screen.height / 2f, p.z - c.z);
		}
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public bool enabled = true;
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = Color.white;
	}

	public class GUIText : Behaviour {
		public int fontSize;
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal Vector2 centre { get { return (Vector2)transform.position + offset; } }

		/// <summary>
		/// Ignores scale and rotation, unlike Unity.
		/// </summary>
		internal bool Holds(Vector2 p) {
			Vector2 c = centre;
			return System.Math.Abs(p.x - c.x) <= size.x / 2 && System.Math.Abs(p.y - c.y) <= size.y / 2;
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, even after a clip that does not loop ends. Unity clears
		/// it at that point.
		/// </summary>
		public void Play() {
			isPlaying = true;
		}
		public void Stop() {
			isPlaying = false;
		}
		/// <summary>
		/// Does nothing here, whereas Unity plays the clip once.
		/// </summary>
		public void PlayOneShot(AudioClip clip) {
		}
	}

	public static class AudioListener {
		public static bool pause;
	}
}
