// Stand-in for UnityEngine.Rigidbody: a plain holder of the body's values; no physics engine moves it.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		private Vector3 velocityValue;

		private bool sleeping;

		public float mass { get; set; } = 1f;

		public float drag { get; set; }

		public float angularDrag { get; set; } = 0.05f;

		public bool isKinematic { get; set; }

		public RigidbodyInterpolation interpolation { get; set; }

		/// <summary>Setting a velocity wakes the body, as in the engine.</summary>
		public Vector3 velocity
		{
			get => velocityValue;
			set
			{
				velocityValue = value;
				sleeping = false;
			}
		}

		public Vector3 angularVelocity { get; set; }

		public bool IsSleeping()
		{
			return sleeping;
		}

		/// <summary>Puts the body to sleep; its velocities become zero.</summary>
		public void Sleep()
		{
			velocityValue = default;
			angularVelocity = default;
			sleeping = true;
		}
	}
}
