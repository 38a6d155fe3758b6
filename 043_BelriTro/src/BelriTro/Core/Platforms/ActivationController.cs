/*
 * Base component for activation with an inspector flag for saving while disabled and a mode
 * choosing how activation values are applied.
 */
using UnityEngine;

namespace BelriTro.Core.Platforms
{
	public abstract partial class ActivationController : MonoBehaviour, IActivationState
	{
		[SerializeField]
		[InspectorFieldMarker]
		private bool allowSaveAsDisabled;

		public enum ActivationMode
		{
			/// <summary>
			/// In this mode SetActivation stores the value and then returns without applying
			/// anything.
			/// </summary>
			DoNothing,
			EnableIfAllowed,
			EnableAlways
		}

		/// <summary>
		/// The mode SetActivation applies values in.
		/// </summary>
		protected virtual ActivationMode DefaultMode => ActivationMode.EnableIfAllowed;
	}
}
