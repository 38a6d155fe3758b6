using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// The theme of a button; the controllers hold it, nothing reads it yet.
	/// </summary>
	public class ButtonTheme : MonoBehaviour
	{
	}
}
