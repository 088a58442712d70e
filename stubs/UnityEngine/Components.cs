// Stands in for the Unity engine's built-in components and assets: Camera, Collider, BoxCollider,
// Renderer, Material, AudioSource, AudioListener, AudioClip, Texture, RenderTexture, TextAsset.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		static Camera placeholderMain;
		public float fieldOfView = 60f;
		public RenderTexture targetTexture;

		/// The live camera on an object named "Main Camera", else a placeholder camera.
		public static Camera main
		{
			// Unity finds the enabled camera tagged MainCamera and gives null without one; this
			// stub matches the object name and else makes a placeholder.
			get
			{
				foreach (GameObject g in Host.objects)
					if (g.name == "Main Camera" && !g.destroyed && g.activeInHierarchy && g.Own<Camera>() != null) return g.Own<Camera>();
				if (placeholderMain == null)
					placeholderMain = new GameObject("Main Camera", true, false).AddComponent<Camera>();
				return placeholderMain;
			}
		}
		internal static void Reset() { placeholderMain = null; }

		/// <summary>
		/// Ignores the screen point, unlike Unity: the ray always runs along the camera's forward
		/// axis.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.rotation * Vector3.forward); }
		public Vector3 WorldToScreenPoint(Vector3 position) { return new Vector3(position.x + Screen.width / 2f, position.y + Screen.height / 2f, position.z); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, position.z); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Renderer : Component
	{
		[SerializeField] Material mat;
		public bool enabled = true;
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { float f; floats.TryGetValue(propertyName, out f); return f; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		[SerializeField] bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Pause() { playing = false; }
		public void Stop() { playing = false; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class AudioClip : Object { }

	public class Texture : Object
	{
		public int width, height;
	}

	public class RenderTexture : Texture
	{
		public int depth;
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
		public void Release() { }
	}

	public class TextAsset : Object
	{
		readonly string content;
		public TextAsset(string text) { content = text; }
		public string text { get { return content; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(content); } }
		public override string ToString() { return content; }
	}
}
