using UnityEngine;

namespace LANTARO
{
	/// <summary>
	/// A gradient laid over a UI graphic; nothing is drawn here.
	/// </summary>
	public class UIGradient : MonoBehaviour
	{
	}
}
