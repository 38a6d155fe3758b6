// Stand-in for UnityEngine.EventSystems.PointerEventData: a pointer event as plain state.
namespace UnityEngine.EventSystems
{
	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}

		/// <summary>The pointer's move since the last event.</summary>
		public Vector2 delta { get; set; }

		public Vector2 scrollDelta { get; set; }

		/// <summary>The clicks in a row: 2 for a double click.</summary>
		public int clickCount { get; set; }

		/// <summary>The pointer's position on the screen.</summary>
		public Vector2 position { get; set; }
	}
}
