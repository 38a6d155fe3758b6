using System.Collections;
using UnityEngine;

namespace BelriTro.Tweening
{
	/// <summary>
	/// Moves a target object from one marker object's position to another's; From, To and Target
	/// set the move, Duration starts it.
	/// </summary>
	public struct InteractionState
	{
		private GameObject from;

		private GameObject to;

		private GameObject target;

		public InteractionState From(GameObject from)
		{
			this.from = from;
			return this;
		}

		public InteractionState To(GameObject to)
		{
			this.to = to;
			return this;
		}

		public InteractionState Target(GameObject target)
		{
			this.target = target;
			return this;
		}

		public InteractionState Duration(float seconds)
		{
			PixelCoroutinerFactory.INSTANCE.StartPixelCoroutine(Move(target.transform, from.transform.position, to.transform.position, seconds), PixelCoroutinerFactory.PixelProcessorTypes.UPDATE);
			return this;
		}

		private static IEnumerator Move(Transform target, Vector3 start, Vector3 end, float seconds)
		{
			for (float elapsed = 0f; elapsed < seconds; elapsed += Time.deltaTime)
			{
				target.position = Vector3.Lerp(start, end, elapsed / seconds);
				yield return null;
			}
			target.position = end;
		}
	}
}
