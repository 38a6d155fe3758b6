// Stand-in for UnityEngine.Canvas: the root of a UI hierarchy; nothing is drawn. Turning it on or
// off tells the UI components under it (OnCanvasHierarchyChanged), as the engine does.
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public sealed class Canvas : Behaviour
	{
		internal override void OnEnabledChanged()
		{
			foreach (UIBehaviour behaviour in GetComponentsInChildren<UIBehaviour>(true))
			{
				EngineHost.Send(behaviour, "OnCanvasHierarchyChanged");
			}
		}
	}
}
