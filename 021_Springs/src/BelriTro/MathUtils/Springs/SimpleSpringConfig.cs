/*
 * Serializable stiffness and damping settings for a single spring.
 */
using System;

namespace BelriTro.MathUtils.Springs
{
	[Serializable]
	public class SimpleSpringConfig
	{
		public float stiffness;

		public float damping;
	}
}
