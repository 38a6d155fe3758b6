// Stand-in for UnityEngine.UI.Navigation: how a selectable passes the selection on; plain state.
namespace UnityEngine.UI
{
	public struct Navigation
	{
		public enum Mode
		{
			None = 0,
			Horizontal = 1,
			Vertical = 2,
			Automatic = 3,
			Explicit = 4
		}

		public Mode mode { get; set; }
	}
}
