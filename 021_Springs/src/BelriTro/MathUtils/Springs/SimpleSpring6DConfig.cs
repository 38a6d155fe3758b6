/*
 * Serializable settings for a spring with a linear part and an angular part: strength, damping and
 * a speed cap for each, plus a waggle axis.
 */
using System;
using UnityEngine;

namespace BelriTro.MathUtils.Springs
{
	[Serializable]
	public class SimpleSpring6DConfig
	{
		public float spring;

		public float damping;

		public float maxSpeed;

		public float angularSpring;

		public float angularDamping;

		public float maxAngularSpeed;

		[Tooltip("Affects only the update of the angular velocity when this springs leaves its equilibrium.")]
		public Vector3 waggleAxis;
	}
}
