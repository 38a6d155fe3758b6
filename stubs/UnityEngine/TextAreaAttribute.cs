// Stand-in for UnityEngine.TextAreaAttribute: shows a string field as a multi-line box in the
// inspector; no behaviour here.
namespace UnityEngine
{
	public class TextAreaAttribute : PropertyAttribute
	{
	}
}
