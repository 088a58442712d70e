// Stands in for the Unity engine's UnityEngine.MonoBehaviour and its coroutine and yield types
// (Coroutine, YieldInstruction, WaitForSeconds, WaitForEndOfFrame, AsyncOperation).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine); }
		public void StopAllCoroutines() { Host.StopRoutines(this); }
		public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Host.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { Host.CancelInvoke(this, methodName); }
		public bool IsInvoking() { return Host.IsInvoking(this, null); }
		public bool IsInvoking(string methodName) { return Host.IsInvoking(this, methodName); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal object wait;
		internal float until;
		internal bool done;
		internal int stepped;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal bool finished;
		public bool isDone { get { return finished; } }
		/// <summary>
		/// Progress jumps straight from 0 to 1 here, whereas Unity reports intermediate values
		/// while a level loads.
		/// </summary>
		public float progress { get { return finished ? 1f : 0f; } }
	}
}
