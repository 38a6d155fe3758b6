/*
 * Plays button audio for pointer events on a theme backed by a Selectable. Each pointer handler
 * chooses the single or random clip set from the effective button palette, based on
 * UsesRandomAudio, and passes it to PlayClips. PlayClips picks one clip at random and sends it to
 * the audio service. Changing SingleAudioOverride plays a toggle clip; when the flag is turned on,
 * the serialized override clips are mixed in and the chosen clip plays as a one-shot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelriTro.Audio;
using BelriTro.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace LANTARO.Theme
{
	public abstract class SelectableThemeBase : PaletteThemeReference, IPointerDownHandler, IEventSystemHandler,
		IPointerUpHandler, IPointerClickHandler, IPointerEnterHandler
	{
		protected Selectable TargetSelectable
		{
			get
			{
				return this.selectable;
			}
		}

		protected virtual bool UsesRandomAudio
		{
			get
			{
				// By default, an interactable selectable uses the random clip sets and a
				// non-interactable one uses the single sets.
				return this.selectable.interactable;
			}
		}

		public bool SingleAudioOverride
		{
			get
			{
				return this.UseDefaultAudio;
			}
			set
			{
				if (this.UseDefaultAudio != value)
				{
					// The flag is stored before playing. Switching it on therefore plays with the
					// overrides as a one-shot, while switching it off uses only the palette clips
					// through PlayAudioClip.
					this.UseDefaultAudio = value;
					this.PlayClips((!this.UsesRandomAudio) ? this.AudioPalette.SingleToggleClips : this.AudioPalette.RandomToggleClips, true);
				}
			}
		}

		private AudioPaletteKind AudioPalette
		{
			get
			{
				// This property and the hover and scroll palette properties return their assigned
				// asset, or the audio service's shared default when none is assigned.
				return (!(this.buttonAudioPalette != null)) ? Service.Audio.ButtonAudioPalette : this.buttonAudioPalette;
			}
		}

		protected HoverAudioPalette HoverPalette
		{
			get
			{
				return (!(this.hoverPalette != null)) ? Service.Audio.RecyclingAudioPalette : this.hoverPalette;
			}
		}

		private ScrollAudioPalette ScrollPalette
		{
			get
			{
				return (!(this.scrollPalette != null)) ? Service.Audio.ScrollingAudioPalette : this.scrollPalette;
			}
		}

		protected void SetButtonAudioPalette(ButtonAudioPaletteAsset palette)
		{
			this.buttonAudioPalette = palette;
		}

		protected void SetClipPoolConfig(BelriTroAudioClipPoolConfig config)
		{
			this.clipPoolConfig = config;
		}

		public virtual void OnPointerDown(PointerEventData eventData)
		{
			this.PlayClips((!this.UsesRandomAudio) ? this.AudioPalette.SinglePressClips : this.AudioPalette.RandomPressClips, false);
		}

		public virtual void OnPointerUp(PointerEventData eventData)
		{
			this.PlayClips((!this.UsesRandomAudio) ? this.AudioPalette.SingleReleaseClips : this.AudioPalette.RandomReleaseClips, false);
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			this.PlayClips((!this.UsesRandomAudio) ? this.AudioPalette.SingleClickClips : this.AudioPalette.RandomClickClips, false);
		}

		public virtual void OnPointerEnter(PointerEventData eventData)
		{
			this.PlayClips((!this.UsesRandomAudio) ? this.AudioPalette.SingleHoverClips : this.AudioPalette.RandomHoverClips, false);
		}

		private void PlayClips(BelriTroAudioClip[] clips, bool forceOverride = false)
		{
			// The clips are copied into a new list, so adding overrides leaves the palette's own
			// array unchanged.
			List<BelriTroAudioClip> list = clips.ToList<BelriTroAudioClip>();
			if (this.UseDefaultAudio && forceOverride)
			{
				list.AddRange(this.randomAudioOverrides);
			}
			// An empty set plays nothing. Random.Range with int bounds excludes the upper bound,
			// so the chosen index always falls inside the list.
			if (list.Count > 0)
			{
				this.PlayClip(list[UnityEngine.Random.Range(0, list.Count)], forceOverride);
			}
		}

		private void PlayClip(BelriTroAudioClip clip, bool forceOverride)
		{
			// forceOverride is true only when called from the SingleAudioOverride setter.
			if (forceOverride && this.UseDefaultAudio)
			{
				Service.Audio.PlayOneShotAudio(clip, null);
			}
			else
			{
				Service.Audio.PlayAudioClip(clip, null);
			}
		}

		protected SelectableThemeBase()
		{
		}

		[SerializeField]
		[Header("Selectable")]
		[FormerlySerializedAs("selectable")]
		private Selectable selectable;

		[SerializeField]
		[Header("Audio")]
		[FormerlySerializedAs("overrideWithSingleAudio")]
		[Tooltip("Use single audio instead of random audio.")]
		protected bool overrideWithSingleAudio;

		[SerializeField]
		[Tooltip("Overrides default button random audio.")]
		protected BelriTroAudioClip[] randomAudioOverrides;

		protected bool UseDefaultAudio;

		private ButtonAudioPaletteAsset buttonAudioPalette;

		private BelriTroAudioClipPoolConfig clipPoolConfig;

		private AudioPaletteKind audioPalette;

		private HoverAudioPalette hoverPalette;

		private ScrollAudioPalette scrollPalette;
	}
}
