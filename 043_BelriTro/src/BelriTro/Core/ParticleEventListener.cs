/*
 * Declares a collision event whose handlers receive this listener, the collider and the collision
 * events, plus a serialized particle system and a static event list that every instance shares.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Core
{
	public class ParticleEventListener : MonoBehaviour
	{
		public event ParticleEventListener.CollisionHandler ParticleCollided;

		private static readonly List<ParticleCollisionEvent> collisionEventBuffer;

		[SerializeField]
		[InspectorReferenceMarker]
		private ParticleSystem particles;

		public delegate void CollisionHandler(ParticleEventListener listener, Collider other, IEnumerable<ParticleCollisionEvent> collisionEvents);
	}
}
