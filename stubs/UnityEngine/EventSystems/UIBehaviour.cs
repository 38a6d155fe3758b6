// Stand-in for UnityEngine.EventSystems.UIBehaviour: the base of UI components, with the engine's
// messages as overridable hooks. Canvas sends OnCanvasHierarchyChanged when it is turned on or off.
using UnityEngine;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake()
		{
		}

		protected virtual void OnEnable()
		{
		}

		protected virtual void Start()
		{
		}

		protected virtual void OnDisable()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		protected virtual void OnCanvasHierarchyChanged()
		{
		}

		public virtual bool IsActive()
		{
			return isActiveAndEnabled;
		}
	}
}
