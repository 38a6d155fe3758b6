using UnityEngine;

namespace LANTARO.Navigation
{
	/// <summary>
	/// The routes of a menu, as an asset; nothing here reads it yet.
	/// </summary>
	public class RoutesConfig : ScriptableObject
	{
	}
}
