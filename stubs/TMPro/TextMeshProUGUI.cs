// Stand-in for TMPro.TextMeshProUGUI (TextMesh Pro): the UI text component; nothing is drawn.
namespace TMPro
{
	public class TextMeshProUGUI : TMP_Text
	{
	}
}
