/*
 * Unity component that only stores an array of source component references; it has no behavior of
 * its own.
 */
using UnityEngine;

namespace BelriTro.Core.StaticBatching
{
	public class StaticBatch : MonoBehaviour
	{
		public Component[] SourceObjects;
	}
}
