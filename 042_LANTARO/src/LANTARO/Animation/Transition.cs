using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace LANTARO.Animation
{
	/// <summary>
	/// Serializable wrapper that holds one step of any subtype.
	/// </summary>
	[Serializable]
	public class Transition
	{
		/// <summary>
		/// SerializeReference lets this field store any subclass of the abstract implementation
		/// type.
		/// </summary>
		[SerializeReference]
		private TransitionImplementation implementation;

		/// <summary>
		/// Not serialized, so this flag is false again after the object is deserialized.
		/// </summary>
		[NonSerialized]
		private bool isInitialized;

		public TransitionImplementation Implementation
		{
			get
			{
				return implementation;
			}
			set
			{
				Stop(false);
				implementation = value;
			}
		}

		/// <summary>
		/// Readies the step on the behaviour's object (it caches its start state); once, until
		/// stopped.
		/// </summary>
		public void InitializeWith(MonoBehaviour monoBehaviour)
		{
			if (isInitialized || implementation == null)
			{
				return;
			}
			implementation.InitializeImplementation(monoBehaviour);
			isInitialized = true;
		}

		public void Play()
		{
			Run();
		}

		/// <summary>
		/// Starts the step; null when there is none or it was not initialized.
		/// </summary>
		public AnimationRoutine Run()
		{
			return isInitialized ? implementation.TryExecute() : null;
		}

		public void Reset()
		{
			if (isInitialized)
			{
				implementation.ResetImplementation();
			}
		}

		/// <summary>
		/// Initializes the step on the behaviour if need be, then plays it.
		/// </summary>
		public void Play(MonoBehaviour monoBehaviour)
		{
			InitializeWith(monoBehaviour);
			Play();
		}

		/// <summary>
		/// Stops the running step, puts back its start state if asked, and releases it; the next
		/// play initializes it again.
		/// </summary>
		public void Stop(bool resetData)
		{
			if (!isInitialized)
			{
				return;
			}
			if (resetData)
			{
				Reset();
			}
			implementation.DisposeImplementation();
			isInitialized = false;
		}

		/// <summary>
		/// True when there is a step to play.
		/// </summary>
		public static implicit operator bool(Transition transition)
		{
			return (object)transition != null && transition.implementation != null;
		}
	}
}
