// Stands in for the iTween plug-in (iTween and iTweenPath). A tween sets its end value at once,
// then calls its "onupdate" method (ValueTo) and "oncomplete" method by name.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutCubic, easeInOutElastic, easeInOutQuad, easeInOutQuart, easeOutBack, easeOutElastic }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static bool IsLocal(Hashtable args) { return args.Contains("islocal") && (bool)args["islocal"]; }

	static Vector3 Point(object o)
	{
		if (o is Transform t) return t.position;
		return (Vector3)o;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3? end = null;
		if (args.Contains("position")) end = Point(args["position"]);
		else if (args["path"] is Vector3[] path && path.Length > 0) end = path[path.Length - 1];
		else if (args["path"] is Transform[] tpath && tpath.Length > 0) end = tpath[tpath.Length - 1].position;
		if (end.HasValue)
		{
			if (IsLocal(args)) target.transform.localPosition = end.Value;
			else target.transform.position = end.Value;
		}
		Complete(target, args);
	}

	/// From a place back to where the object is: at once it is where it is.
	public static void MoveFrom(GameObject target, Hashtable args) { Complete(target, args); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Complete(target, args); }

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		if (args.Contains("scale")) target.transform.localScale = args["scale"] is Transform t ? t.localScale : (Vector3)args["scale"];
		Complete(target, args);
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		object to = args["to"];
		if (to is System.IConvertible) to = System.Convert.ToSingle(to);
		if (args["onupdate"] is string update)
		{
			GameObject receiver = args["onupdatetarget"] as GameObject ?? target;
			receiver.SendMessage(update, to);
		}
		Complete(target, args);
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		target.transform.rotation = Quaternion.Euler(rotation);
	}

	/// The volume fades in from the given one to the source's own: at once it is its own.
	public static void AudioFrom(GameObject target, float volume, float pitch, float time) { }

	static void Complete(GameObject target, Hashtable args)
	{
		if (!(args["oncomplete"] is string method)) return;
		GameObject receiver = args["oncompletetarget"] as GameObject ?? target;
		if (args.Contains("oncompleteparams")) receiver.SendMessage(method, args["oncompleteparams"]);
		else receiver.SendMessage(method);
	}
}

public class iTweenPath : MonoBehaviour
{
	/// A path is drawn in the editor; a short placeholder path stands for it.
	public static Vector3[] GetPath(string requestedName)
	{
		return new Vector3[] { new Vector3(0f, 10f, -20f), new Vector3(0f, 8f, -10f), new Vector3(0f, 5f, -5f) };
	}
}
