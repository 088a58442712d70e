// Stands in for the Unity engine's static services: Debug, Time, Input, Application, Screen,
// PlayerPrefs (in memory), Resources (text beside the program, placeholders otherwise), Physics
// (hits what the host names for a tap), LayerMask, QualitySettings, SystemInfo, Handheld and WWW (a real GET).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Host.Out.WriteLine(message); }
		public static void LogWarning(object message) { Host.Out.WriteLine(message); }
		public static void LogError(object message) { Host.Out.WriteLine("error: " + message); }
	}

	public static class Time
	{
		public const float step = 0.05f;
		internal static float now, delta;
		internal static int frames;
		public static float time { get { return now; } }
		public static float deltaTime { get { return delta; } }
		/// <summary>
		/// This equals game time here, unlike Unity, where it is wall-clock time since startup and
		/// keeps running while game time is paused or scaled.
		/// </summary>
		public static float realtimeSinceStartup { get { return now; } }
		public static int frameCount { get { return frames; } }
	}

	public static class Input
	{
		/// <summary>
		/// This is a writable field fixed at screen centre until code sets it, unlike Unity's
		/// read-only property that follows the real pointer.
		/// </summary>
		public static Vector3 mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static bool runInBackground;
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static string loadedLevelName { get { return Host.levelName; } }
		public static int loadedLevel { get { return Host.levelIndex; } }
		public static void LoadLevel(string name) { Host.RequestLevel(name, null); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Host.RequestLevel(name, op);
			return op;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed here, whereas Unity reports the actual display or window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static bool autorotateToLandscapeLeft, autorotateToLandscapeRight, autorotateToPortrait, autorotateToPortraitUpsideDown;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteKey(string key) { values.Remove(key); }
		/// <summary>
		/// Saving does nothing and values live only in memory, so nothing survives the process,
		/// unlike Unity, which writes them to persistent storage.
		/// </summary>
		public static void Save() { }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// TextAsset: Resources/&lt;path&gt;.txt beside the program; GameObject: a placeholder prefab;
		/// other assets: blank placeholders. Null when a text file is missing.
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path) { return Load(path, File.Exists(TextPath(path)) ? typeof(TextAsset) : typeof(GameObject)); }
		public static Object Load(string path, Type type)
		{
			string key = type.Name + ":" + path;
			Object o;
			if (loaded.TryGetValue(key, out o)) return o;
			if (type == typeof(TextAsset))
			{
				string file = TextPath(path);
				if (!File.Exists(file)) return null;
				o = new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
			}
			else if (type == typeof(GameObject) || type == typeof(Object)) o = Host.Lay(new GameObject(Path.GetFileName(path), true, true), path);
			else if (typeof(Component).IsAssignableFrom(type)) o = new GameObject(Path.GetFileName(path), true, true).AddComponent(type);
			else { o = (Object)Activator.CreateInstance(type, true); o.name = Path.GetFileName(path); }
			loaded[key] = o;
			return o;
		}
		static string TextPath(string path) { return Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"); }
		/// <summary>
		/// This completes at once and frees nothing here, unlike Unity, which unloads unreferenced
		/// assets.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { finished = true }; }
	}

	public static class Physics
	{
		/// During a tap, hits the object the host named as under the pointer for it (command "hit
		/// PATH" before "click PATH"); else nothing.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			// The ray's direction, the distance limit and layerMask are ignored here, and a
			// BoxCollider is added to the pointed object if it has none, unlike Unity, which only
			// hits existing colliders along the ray within range and mask.
			hitInfo = new RaycastHit();
			GameObject g = Host.pointed;
			if (g == null || !g.activeInHierarchy) return false;
			Collider c = g.Own<Collider>() ?? g.AddComponent<BoxCollider>();
			hitInfo.hitCollider = c;
			hitInfo.point = g.transform.position;
			hitInfo.distance = Vector3.Distance(ray.origin, hitInfo.point);
			return true;
		}
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "NGUI", "Build", "Acter", "Terrain", "Effect" };
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}

	public static class QualitySettings
	{
		public static int GetQualityLevel() { return 3; }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return "local-device-0001"; } }
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			// This only logs the path and reports success, and no movie is played, unlike Unity on
			// a handheld device.
			Debug.Log("[movie " + path + "]");
			return true;
		}
	}

	public static class Social
	{
		static readonly SocialPlatforms.ILocalUser user = new LocalUser();
		public static SocialPlatforms.ILocalUser localUser { get { return user; } }
		sealed class LocalUser : SocialPlatforms.ILocalUser
		{
			public string id { get { return "local-user"; } }
			public string userName { get { return "local"; } }
			public bool authenticated { get { return false; } }
		}
	}

	/// A real HTTP GET, run in the background; the host waits for it where a coroutine yields it.
	public class WWW : YieldInstruction
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		internal readonly Task<string> task;
		public readonly string url;

		public WWW(string url)
		{
			this.url = url;
			task = Task.Run(async () =>
			{
				using (HttpResponseMessage r = await client.GetAsync(url).ConfigureAwait(false))
				{
					string body = await r.Content.ReadAsStringAsync().ConfigureAwait(false);
					if (!r.IsSuccessStatusCode) throw new HttpRequestException((int)r.StatusCode + " " + r.ReasonPhrase);
					return body;
				}
			});
		}

		public bool isDone { get { return task.IsCompleted; } }
		public string text { get { return task.IsCompletedSuccessfully ? task.Result : ""; } }
		public string error
		{
			get
			{
				if (!task.IsCompleted || task.IsCompletedSuccessfully) return null;
				Exception e = task.Exception?.GetBaseException();
				return e == null ? "cancelled" : e.Message;
			}
		}
		public void Dispose() { }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string id { get; }
		string userName { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
	}
}
