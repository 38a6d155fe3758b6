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
				return null;
			}
			set
			{
			}
		}

		public void InitializeWith(MonoBehaviour monoBehaviour)
		{
		}

		public void Play()
		{
		}

		public AnimationRoutine Run()
		{
			return null;
		}

		public void Reset()
		{
		}
	}
}
