/*
 * Base of every transition step: it binds to a MonoBehaviour, resolves the object it animates, and
 * plays an optional sound when it runs. InitializeImplementation must come first. TryExecute then
 * cancels any running routine, plays the sound and starts the subclass's Execute.
 * ResetImplementation and DisposeImplementation both cancel the routine first, then call the
 * subclass's Reset or Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using BelriTro.Audio;
using UnityEngine;

namespace LANTARO.Animation
{
	[Serializable]
	public abstract class TransitionImplementation
	{
		[SerializeField]
		private bool overrideGameObject;

		[SerializeField]
		private GameObject gameObjectOverride;

		[SerializeField]
		private TransitionKind transitionAudioClip;

		[NonSerialized]
		private BelriTroAudioClipPoolConfig cachedAudioConfig;

		[NonSerialized]
		private bool isWorldCanvas;

		private AnimationRoutine currentAnimation;

		private AudioManager audioManager;

		private CameraRig cameraRig;

		protected MonoBehaviour MonoBehaviour { get; private set; }

		/// <summary>
		/// True while Reset runs (through ResetImplementation).
		/// </summary>
		protected bool isBeingReset { get; private set; }

		protected GameObject GameObject
		{
			get
			{
				// The override object replaces the behaviour's own object only when
				// overrideGameObject is set.
				return overrideGameObject ? gameObjectOverride : MonoBehaviour.gameObject;
			}
		}

		protected RectTransform RectTransform
		{
			get
			{
				return GameObject.GetComponent<RectTransform>();
			}
		}

		protected Transform transform => GameObject.transform;

		protected RectTransform rectTransform => RectTransform;

		public void InitializeImplementation(MonoBehaviour monoBehaviour)
		{
			MonoBehaviour = monoBehaviour;
			TransitionsConfig config = TransitionsConfig.Instance;
			// When there is no TransitionsConfig instance, or it has no pool config for this kind,
			// the step stays silent.
			cachedAudioConfig = config != null ? config.GetPoolConfig(transitionAudioClip) : null;
			audioManager = AudioManager.Instance;
			Initialize();
		}

		public void DisposeImplementation()
		{
			Cancel();
			Dispose();
			MonoBehaviour = null;
		}

		/// <summary>
		/// Stops the running routine and puts back the state cached at Initialize.
		/// </summary>
		public void ResetImplementation()
		{
			Cancel();
			isBeingReset = true;
			try
			{
				Reset();
			}
			finally
			{
				isBeingReset = false;
			}
		}

		public AnimationRoutine TryExecute()
		{
			// Returns null before initialization or after disposal, since both leave MonoBehaviour
			// null.
			if (MonoBehaviour == null)
			{
				return null;
			}
			// Cancelling first keeps only one routine per step, so a replay restarts from the
			// current state.
			Cancel();
			PlayAudioClip();
			currentAnimation = Execute();
			return currentAnimation;
		}

		private void PlayAudioClip()
		{
			if (cachedAudioConfig != null && audioManager != null)
			{
				audioManager.Play(cachedAudioConfig);
			}
		}

		protected virtual void Initialize()
		{
		}

		protected virtual void Dispose()
		{
		}

		protected void Cancel()
		{
			currentAnimation?.Cancel();
			currentAnimation = null;
		}

		protected abstract AnimationRoutine Execute();

		public abstract void Reset();
	}
}
