// Stand-in for TMPro.TMP_Text (TextMesh Pro): the text a label shows, as plain state; no drawing.
using UnityEngine;

namespace TMPro
{
	public class TMP_Text : MonoBehaviour
	{
		public string text { get; set; }
	}
}
