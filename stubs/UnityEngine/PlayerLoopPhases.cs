// Stand-in for the UnityEngine.PlayerLoop types: the phases of a frame, in the order EngineHost
// runs them, and the engine's own steps inside them.
namespace UnityEngine.PlayerLoop
{
	public struct Initialization
	{
	}

	public struct EarlyUpdate
	{
	}

	public struct FixedUpdate
	{
		public struct ScriptRunBehaviourFixedUpdate
		{
		}
	}

	public struct PreUpdate
	{
	}

	public struct Update
	{
		public struct ScriptRunBehaviourUpdate
		{
		}

		/// <summary>Resumes the coroutines that wait for the next frame or for some seconds.</summary>
		public struct ScriptRunDelayedDynamicFrameRate
		{
		}
	}

	public struct PreLateUpdate
	{
		public struct ScriptRunBehaviourLateUpdate
		{
		}
	}

	public struct PostLateUpdate
	{
		/// <summary>Resumes the coroutines that wait for the end of the frame.</summary>
		public struct FinishFrameRendering
		{
		}
	}
}
