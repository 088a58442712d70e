// Stands in for the Unity engine's player loop and its touch screen: the scene table, the frame
// (Start, Update, invokes, coroutines, LateUpdate, end-of-frame destroys, level loads), message
// methods found by reflection, and typed commands (frames, click, drag, type, hit, tree, quit).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Host
	{
		/// Scene name → the action that lays its objects; a scene's index is its registration order.
		public static readonly OrderedDictionary<string, Action> scenes = new OrderedDictionary<string, Action>();
		/// Prefab and scene content that the game walks by index rather than asks for by name: a
		/// Resources path ("MainUIPanel") or a scene root ("/Builds") → the child paths it holds;
		/// "path:Type" also gives that child the stand-in component the prefab has there.
		public static readonly Dictionary<string, string[]> content = new Dictionary<string, string[]>();

		internal static GameObject Lay(GameObject placeholder, string key)
		{
			string[] paths;
			if (content.TryGetValue(key, out paths))
				foreach (string p in paths)
				{
					// "child/path", "child/path:Type" (a component the prefab gives it) or
					// "child/path:Type.field=value" (a value set on that component in the prefab).
					string[] part = p.Split(':');
					Transform t = placeholder.transform.FindPath(part[0], true);
					if (part.Length == 1) continue;
					string[] set = part[1].Split('.', '=');
					Component c = t.gameObject.AddComponent(typeof(Host).Assembly.GetType(set[0]));
					if (set.Length == 3)
					{
						FieldInfo f = c.GetType().GetField(set[1]);
						f.SetValue(c, Convert.ChangeType(set[2], f.FieldType));
					}
				}
			return placeholder;
		}
		/// Where Debug.Log writes (Run points it at its output).
		public static TextWriter Out = Console.Out;
		/// Exceptions thrown by game code that the loop caught and logged, as the engine does.
		public static readonly List<Exception> exceptions = new List<Exception>();
		public static bool quitting { get; private set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		/// The object under the pointer during a tap (Physics.Raycast hits it), and the one that
		/// "hit" names for the next tap.
		internal static GameObject pointed, aimed;
		internal static string levelName;
		internal static int levelIndex = -1;
		static string pendingLevel;
		static AsyncOperation pendingOp;

		sealed class Invocation
		{
			public MonoBehaviour owner;
			public string name;
			public float due, repeat;
		}

		// ---------------------------------------------------------------- loop

		/// Lays the first scene at once (the engine tells no one OnLevelWasLoaded for it).
		public static void LoadFirstScene(string name)
		{
			RequestLevel(name, null);
			LoadPendingLevel(false);
		}

		/// One frame: Starts, Updates, invokes, coroutines, LateUpdates, end-of-frame coroutines,
		/// destroys, then a requested level load. A frame also lasts a moment of real time, so that
		/// replies from a server on this machine arrive within a few frames.
		public static void Frame()
		{
			System.Threading.Thread.Sleep(1);
			Time.frames++;
			Time.delta = Time.step;
			Time.now += Time.step;
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.destroyed || !mb.on || mb.started) continue;
				mb.started = true;
				if (Call(mb, "Start", null) is IEnumerator e) StartRoutine(mb, e);
			}
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed && mb.on && mb.started) Call(mb, "Update", null);
			RunInvokes();
			RunRoutines(false);
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed && mb.on && mb.started) Call(mb, "LateUpdate", null);
			RunRoutines(true);
			ProcessDestroys();
			if (pendingLevel != null) LoadPendingLevel(true);
		}

		internal static void RequestLevel(string name, AsyncOperation op)
		{
			pendingLevel = name;
			pendingOp = op;
		}

		static void LoadPendingLevel(bool tell)
		{
			string name = pendingLevel;
			AsyncOperation op = pendingOp;
			pendingLevel = null;
			pendingOp = null;
			Action lay;
			if (!scenes.TryGetValue(name, out lay))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			ProcessDestroys();
			foreach (GameObject g in Roots()) if (!g.keep) DestroyNow(g);
			levelName = name;
			levelIndex = scenes.IndexOf(name);
			try { lay(); } catch (Exception e) { Report(e); }
			if (tell)
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (!mb.destroyed && mb.on) Call(mb, "OnLevelWasLoaded", new object[] { levelIndex });
			if (op != null) op.finished = true;
		}

		static GameObject[] Roots()
		{
			return objects.Where(g => !g.destroyed && g.transform.parent == null).ToArray();
		}

		// ---------------------------------------------------------------- life cycle

		/// Brings a behaviour's Awake/OnEnable/OnDisable in line with its object's state.
		internal static void Refresh(Behaviour b)
		{
			if (b.destroyed || b.go.asset) return;
			if (!b.go.activeInHierarchy)
			{
				if (b.on) { b.on = false; Call(b, "OnDisable", null); }
				return;
			}
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake", null);
				if (b.destroyed) return;
			}
			bool want = b.isEnabled && b.go.activeInHierarchy;
			if (want && !b.on) { b.on = true; Call(b, "OnEnable", null); }
			else if (!want && b.on) { b.on = false; Call(b, "OnDisable", null); }
		}

		internal static void RefreshTree(GameObject g)
		{
			if (g.destroyed || g.asset) return;
			foreach (Component c in g.components.ToArray()) if (c is Behaviour b) Refresh(b);
			foreach (Transform t in g.transform.children.ToArray()) RefreshTree(t.gameObject);
		}

		static MethodInfo FindMethod(Type type, string name, int argc)
		{
			var key = (type, name, argc);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc && !x.IsGenericMethodDefinition);
				if (m != null) break;
			}
			methods[key] = m;
			return m;
		}

		/// Calls a message method when the object has one; an exception is logged, as the engine does.
		internal static object Call(object target, string name, object[] args)
		{
			MethodInfo m = FindMethod(target.GetType(), name, args == null ? 0 : args.Length);
			if (m == null) return null;
			return Invoke(target, m, args);
		}

		static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				if (args != null)
				{
					ParameterInfo[] ps = m.GetParameters();
					for (int i = 0; i < args.Length; i++)
						if (args[i] is IConvertible && ps[i].ParameterType.IsPrimitive && args[i].GetType() != ps[i].ParameterType)
							args[i] = Convert.ChangeType(args[i], ps[i].ParameterType);
				}
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
			catch (Exception e) { Report(e); }
			return null;
		}

		static void Report(Exception e)
		{
			exceptions.Add(e);
			string[] stack = (e.StackTrace ?? "").Split('\n');
			Out.WriteLine("exception: " + e.GetType().Name + ": " + e.Message + " " + string.Join(" ", stack.Take(3).Select(s => s.Trim())));
		}

		internal static void Send(GameObject g, string name, object value, bool hasValue)
		{
			if (g.destroyed || !g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo m = hasValue ? FindMethod(c.GetType(), name, 1) : null;
				if (m != null) { Invoke(c, m, new object[] { value }); continue; }
				m = FindMethod(c.GetType(), name, 0);
				if (m != null) Invoke(c, m, null);
			}
		}

		// ---------------------------------------------------------------- destroy and clone

		internal static void QueueDestroy(Object o) { if (!doomed.Contains(o)) doomed.Add(o); }

		static void ProcessDestroys()
		{
			while (doomed.Count > 0)
			{
				Object[] now = doomed.ToArray();
				doomed.Clear();
				foreach (Object o in now) DestroyNow(o);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				if (g.asset) return;
				List<GameObject> tree = new List<GameObject>();
				Gather(g, tree);
				foreach (GameObject x in tree)
					foreach (Component c in x.components.ToArray())
						if (c is Behaviour b && b.on) { b.on = false; Call(b, "OnDisable", null); }
				foreach (GameObject x in tree)
					foreach (Component c in x.components.ToArray())
						if (c is Behaviour b && b.awoken) Call(b, "OnDestroy", null);
				g.transform.Detach();
				foreach (GameObject x in tree)
				{
					x.destroyed = true;
					foreach (Component c in x.components) { c.destroyed = true; if (c is MonoBehaviour mb) behaviours.Remove(mb); }
				}
				objects.RemoveAll(x => x.destroyed);
			}
			else if (o is Component c)
			{
				if (c is Transform) return;
				if (c is Behaviour b)
				{
					if (b.on) { b.on = false; Call(b, "OnDisable", null); }
					if (b.awoken) Call(b, "OnDestroy", null);
				}
				c.destroyed = true;
				c.go.components.Remove(c);
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
			}
			else o.destroyed = true;
		}

		static void Gather(GameObject g, List<GameObject> list)
		{
			list.Add(g);
			foreach (Transform t in g.transform.children) Gather(t.gameObject, list);
		}

		/// Instantiate: a deep copy of the object's hierarchy; serialized fields (public or
		/// [SerializeField]) are copied, references inside the copied hierarchy point at the copies.
		internal static Object Clone(Object original)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null)
			{
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.destroyed = false;
				return copy;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root = CopyTree(src, null, map);
			root.name = src.name + "(Clone)";
			foreach (var pair in map.ToArray())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			RefreshTree(root);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name, src.placeholder, false);
			g.activeFlag = src.activeFlag;
			g.layer = src.layer;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			if (parent != null) g.transform.SetParentRaw(parent);
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g;
				g.components.Add(n);
				if (n is MonoBehaviour mb) behaviours.Add(mb);
				if (n is Behaviour nb) nb.isEnabled = ((Behaviour)c).isEnabled;
				map[c] = n;
			}
			foreach (Transform t in src.transform.children.ToArray()) CopyTree(t.gameObject, g.transform, map);
			return g;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsInitOnly || f.IsLiteral) continue;
					if (!(f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false)) && !f.IsDefined(typeof(SerializeField), false)) continue;
					if (!Serializable(f.FieldType)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Delegate).IsAssignableFrom(t)) return false;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			if (t.IsValueType) return !t.IsGenericType;
			return t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object m;
			if (v is Object o) return map.TryGetValue(o, out m) ? m : o;
			if (v is Array a)
			{
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
				return n;
			}
			if (v is IList l)
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in l) n.Add(CopyValue(x, map));
				return n;
			}
			return v;
		}

		// ---------------------------------------------------------------- coroutines and invokes

		internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator e)
		{
			if (e == null) return null;
			if (!mb.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = mb };
			c.stack.Push(e);
			Step(c);
			if (!c.done) routines.Add(c);
			return c;
		}

		internal static void StopRoutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in routines) if (c.owner == (object)mb) c.done = true;
		}

		static void Step(Coroutine c)
		{
			c.stepped = Time.frames;
			while (true)
			{
				IEnumerator top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Report(e); c.done = true; return; }
				if (!moved)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) { c.done = true; return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
				c.wait = y;
				if (y is WaitForSeconds w) c.until = Time.now + w.seconds;
				return;
			}
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			object y = c.wait;
			if (y is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame || c.stepped == Time.frames) return false;
			if (y is WaitForSeconds) return Time.now >= c.until - 1e-4f;
			if (y is WWW w)
			{
				// The run stays repeatable: the frame waits for the request instead of racing it.
				((IAsyncResult)w.task).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15));
				return true;
			}
			if (y is AsyncOperation op) return op.isDone;
			if (y is Coroutine other) return other.done;
			return true;
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Coroutine c in routines.ToArray())
			{
				if (c.done) continue;
				MonoBehaviour mb = c.owner;
				if (mb.destroyed || !mb.gameObject.activeInHierarchy) { c.done = true; continue; }
				if (Ready(c, endOfFrame)) Step(c);
			}
			routines.RemoveAll(c => c.done);
		}

		internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float repeat)
		{
			invokes.Add(new Invocation { owner = mb, name = name, due = Time.now + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour mb, string name)
		{
			invokes.RemoveAll(i => i.owner == (object)mb && (name == null || i.name == name));
		}

		internal static bool IsInvoking(MonoBehaviour mb, string name)
		{
			return invokes.Any(i => i.owner == (object)mb && (name == null || i.name == name));
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (i.due > Time.now + 1e-4f || !invokes.Contains(i)) continue;
				if (i.repeat > 0f) i.due += i.repeat;
				else invokes.Remove(i);
				Call(i.owner, i.name, null);
			}
		}

		// ---------------------------------------------------------------- finding

		/// "A/b/c" from the root named A; a missing part is made when it stands in scene content.
		internal static Transform FindRootPath(string path, bool make)
		{
			string[] parts = path.Split(new[] { '/' }, 2);
			GameObject root = objects.FirstOrDefault(g => !g.destroyed && g.transform.parent == null && g.name == parts[0]);
			if (root == null)
			{
				if (!make) return null;
				root = Lay(new GameObject(parts[0], true, false), "/" + parts[0]);
			}
			return parts.Length == 1 ? root.transform : root.transform.FindPath(parts[1], make);
		}

		static string PathOf(GameObject g)
		{
			return g.transform.parent == null ? "/" + g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;
		}

		/// A path from a root ("/UIRoot/Panel/bg"), else the one live object whose path ends with it
		/// (an active one is preferred when several do).
		public static GameObject Resolve(string path)
		{
			path = path.Trim();
			Transform t = FindRootPath(path.TrimStart('/'), false);
			if (t != null) return t.gameObject;
			if (path.StartsWith("/")) return null;
			string tail = "/" + path;
			GameObject[] all = objects.Where(g => !g.destroyed && PathOf(g).EndsWith(tail, StringComparison.Ordinal)).ToArray();
			if (all.Length == 1) return all[0];
			GameObject[] active = all.Where(g => g.activeInHierarchy).ToArray();
			return active.Length == 1 ? active[0] : null;
		}

		// ---------------------------------------------------------------- commands

		/// Runs one typed command and returns the text to print ("" when there is none).
		public static string Execute(string commandLine)
		{
			string line = commandLine.Trim();
			int sp = line.IndexOf(' ');
			string cmd = sp < 0 ? line : line.Substring(0, sp);
			string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
			GameObject g;
			switch (cmd)
			{
				case "frames":
					int n;
					if (arg.Length == 0) n = 1;
					else if (!int.TryParse(arg, out n) || n < 0) return "usage: frames N";
					for (int i = 0; i < n && !quitting; i++) Frame();
					return "";
				case "click":
					g = Resolve(arg);
					string refused = Untouchable(g, arg);
					if (refused != null) return refused;
					pointed = aimed;
					aimed = null;
					Click(g);
					pointed = null;
					Frame();
					return "";
				case "drag":
					string[] d = arg.Split(' ');
					float dx = 0f, dy = 0f;
					if (d.Length < 3 || !float.TryParse(d[d.Length - 2], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
						|| !float.TryParse(d[d.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out dy))
						return "usage: drag PATH DX DY";
					string from = string.Join(" ", d, 0, d.Length - 2);
					g = Resolve(from);
					refused = Untouchable(g, from);
					if (refused != null) return refused;
					Drag(g, new Vector2(dx, dy));
					return "";
				case "type":
					int sp2 = arg.IndexOf(' ');
					string target = sp2 < 0 ? arg : arg.Substring(0, sp2);
					g = Resolve(target);
					if (g == null) return "no object: " + target;
					UIInput input = g.Own<UIInput>();
					if (input == null) return "no input: " + PathOf(g);
					input.value = sp2 < 0 ? "" : arg.Substring(sp2 + 1);
					Frame();
					return "";
				case "hit":
					if (arg.Length == 0) { aimed = null; return ""; }
					g = Resolve(arg);
					if (g == null) return "no object: " + arg;
					aimed = g;
					return "";
				case "tree":
					return Tree(arg);
				case "quit":
					Quit();
					return "";
				default:
					return "unknown command: " + cmd + " (frames N, click PATH, drag PATH DX DY, type PATH TEXT, hit PATH, tree [PATH], quit)";
			}
		}

		/// Why the object can't be touched, or null when it can.
		static string Untouchable(GameObject g, string path)
		{
			if (g == null) return "no object: " + path;
			if (!g.activeInHierarchy) return "inactive: " + PathOf(g);
			// NGUI sends touches only to objects whose collider is on.
			Collider col = g.Own<Collider>();
			if (col != null && !col.enabled) return "disabled: " + PathOf(g);
			return null;
		}

		/// A touch: press, release, click, as NGUI sends them to the touched object.
		public static void Click(GameObject g)
		{
			Send(g, "OnPress", true, true);
			Send(g, "OnPress", false, true);
			Send(g, "OnClick", null, false);
		}

		/// A drag of delta pixels: press, the pointer moved over a few frames with NGUI's drag sent
		/// to the pressed object (a scroll view it lies in moves with it), then release, after which
		/// the scroll view tells that its drag finished. The pointer stays where it was let go.
		static void Drag(GameObject g, Vector2 delta)
		{
			const int steps = 5;
			UIScrollView view = NGUITools.FindInParents<UIScrollView>(g);
			Vector2 step = delta / steps;
			Send(g, "OnPress", true, true);
			for (int i = 0; i < steps; i++)
			{
				Input.mousePosition += new Vector3(step.x, step.y, 0f);
				Send(g, "OnDrag", step, true);
				if (view != null) view.Drag(step);
				Frame();
			}
			Send(g, "OnPress", false, true);
			if (view != null && view.onDragFinished != null) view.onDragFinished();
			Frame();
		}

		public static void Quit()
		{
			if (quitting) return;
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (!mb.destroyed) Call(mb, "OnApplicationQuit", null);
			quitting = true;
		}

		/// Reads commands until "quit" or the end of the input; Debug.Log goes to the output meanwhile.
		public static void Run(TextReader input, TextWriter output)
		{
			TextWriter old = Out;
			Out = output;
			try
			{
				string line;
				while (!quitting && (line = input.ReadLine()) != null)
				{
					line = line.Trim();
					if (line.Length == 0 || line.StartsWith("#")) continue;
					string result = Execute(line);
					if (result.Length > 0) output.WriteLine(result);
				}
			}
			finally { Out = old; }
		}

		/// The screen: the live hierarchy (or the part under PATH), indented, with each widget's state
		/// (a sprite's colour where it is not white).
		public static string Tree(string path)
		{
			StringBuilder sb = new StringBuilder();
			if (string.IsNullOrWhiteSpace(path))
				foreach (GameObject r in Roots()) WriteTree(sb, r, 0, false);
			else
			{
				GameObject g = Resolve(path);
				if (g == null) return "no object: " + path;
				WriteTree(sb, g, 0, true);
			}
			return sb.ToString().TrimEnd('\n');
		}

		static void WriteTree(StringBuilder sb, GameObject g, int depth, bool open)
		{
			sb.Append(' ', depth * 2).Append(g.name);
			foreach (Component c in g.components)
			{
				if (c.destroyed) continue;
				if (c is UILabel label) sb.Append(" label=\"").Append(Escape(label.text)).Append('"');
				else if (c is UISprite sprite)
				{
					sb.Append(" sprite=").Append(sprite.spriteName);
					// A greyed button still takes touches: its colour tells it.
					if (!sprite.color.Equals(Color.white)) sb.Append(" color=").Append(sprite.color);
				}
				else if (c is UIToggle toggle) sb.Append(" toggle=").Append(toggle.value ? "on" : "off");
				else if (c is UIInput input) sb.Append(" input=\"").Append(Escape(input.value)).Append('"');
				else if (c is UIProgressBar bar) sb.Append(" value=").Append(bar.value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			}
			if (!g.activeSelf) sb.Append(" (inactive)");
			sb.Append('\n');
			if (!g.activeSelf && !open) return;
			IEnumerable<Transform> kids = g.transform.children.ToArray();
			if (g.Own<UIGrid>() != null) kids = kids.OrderBy(t => t.name, StringComparer.Ordinal);
			foreach (Transform t in kids) WriteTree(sb, t.gameObject, depth + 1, false);
		}

		static string Escape(string s) { return (s ?? "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\""); }

		/// Clears every object (their OnDestroy runs), scene, timer and stored value, for in-process tests.
		public static void Reset()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (!mb.destroyed) Call(mb, "OnDestroy", null);
			foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			scenes.Clear();
			content.Clear();
			exceptions.Clear();
			pointed = aimed = null;
			levelName = null;
			levelIndex = -1;
			pendingLevel = null;
			pendingOp = null;
			quitting = false;
			Time.now = Time.delta = 0f;
			Time.frames = 0;
			Random.rng = new System.Random(1);
			PlayerPrefs.values.Clear();
			Resources.loaded.Clear();
			Camera.Reset();
			Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
			AudioListener.volume = 1f;
			Application.runInBackground = false;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			UIToggle.Reset();
			UIButton.currentUIButtion = null;
			UICamera.currentCamera = null;
			NGUITools.soundPlayCallback = null;
		}
	}
}
