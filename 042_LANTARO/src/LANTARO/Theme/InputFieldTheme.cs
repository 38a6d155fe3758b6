using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// The theme of an input field; the controllers hold it, nothing reads it yet.
	/// </summary>
	public class InputFieldTheme : MonoBehaviour
	{
	}
}
