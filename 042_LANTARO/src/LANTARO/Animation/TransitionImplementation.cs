using System;
using System.Runtime.CompilerServices;
using BelriTro.Audio;
using UnityEngine;

namespace LANTARO.Animation
{
	/// <summary>
	/// Base for all steps: a step can target another object and play a sound cue.
	/// </summary>
	[Serializable]
	public abstract class TransitionImplementation
	{
		[SerializeField]
		private bool overrideGameObject;

		[SerializeField]
		private GameObject gameObjectOverride;

		[SerializeField]
		private TransitionKind transitionAudioClip;

		/// <summary>
		/// Runtime caches are marked NonSerialized so they are not stored with the step's settings.
		/// </summary>
		[NonSerialized]
		private BelriTroAudioClipPoolConfig cachedAudioConfig;

		[NonSerialized]
		private bool isWorldCanvas;

		private AnimationRoutine currentAnimation;

		private AudioManager audioManager;

		private CameraRig cameraRig;

		protected MonoBehaviour MonoBehaviour { get; private set; }

		protected GameObject GameObject
		{
			get
			{
				return null;
			}
		}

		protected RectTransform RectTransform
		{
			get
			{
				return null;
			}
		}

		public void InitializeImplementation(MonoBehaviour monoBehaviour)
		{
		}

		public void DisposeImplementation()
		{
		}

		/// <summary>
		/// Public entry point that returns an AnimationRoutine; Execute is the protected abstract
		/// counterpart.
		/// </summary>
		public AnimationRoutine TryExecute()
		{
			return null;
		}

		private void PlayAudioClip()
		{
		}

		protected virtual void Initialize()
		{
		}

		protected virtual void Dispose()
		{
		}

		protected void Cancel()
		{
		}

		/// <summary>
		/// Each subclass builds its own routine here.
		/// </summary>
		protected abstract AnimationRoutine Execute();

		public abstract void Reset();
	}
}
