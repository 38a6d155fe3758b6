// Stand-in for the engine's coroutine types: what a coroutine may yield and its handle.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>A running coroutine: its routine, its owner and what it waits on.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;

		internal MonoBehaviour owner;

		internal bool finished;

		internal int resumeFrame;

		internal float resumeTime;

		internal bool atEndOfFrame;

		internal Coroutine waitingOn;
	}
}
