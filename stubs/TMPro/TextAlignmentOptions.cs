// Stand-in for TMPro.TextAlignmentOptions (TextMesh Pro): a text's alignment; the code names no
// value of it.
namespace TMPro
{
	public enum TextAlignmentOptions
	{
	}
}
