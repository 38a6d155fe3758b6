// Stand-in for UnityEngine.CanvasGroup: the fade and input state of a UI subtree, as plain state.
namespace UnityEngine
{
	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;

		public bool interactable { get; set; } = true;
	}
}
