using UnityEngine;

namespace LANTARO
{
	/// <summary>
	/// A slider with an input field beside it, as a component; the code calls none of its members.
	/// </summary>
	public class InputFieldSlider : MonoBehaviour
	{
	}
}
