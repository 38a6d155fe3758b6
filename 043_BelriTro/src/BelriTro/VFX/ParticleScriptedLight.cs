/*
 * Runs in edit mode, requires a Light, and holds a particle system, intensity curve and cached
 * light.
 */
using UnityEngine;

namespace BelriTro.VFX
{
	[RequireComponent(typeof(Light))]
	[ExecuteInEditMode]
	public class ParticleScriptedLight : MonoBehaviour
	{
		[SerializeField]
		private ParticleSystem targetSystem;

		[SerializeField]
		private AnimationCurve intensityCurve;

		private Light cachedLight;
	}
}
