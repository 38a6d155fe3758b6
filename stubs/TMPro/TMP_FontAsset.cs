// Stand-in for TMPro.TMP_FontAsset: a font asset, as a type only; no glyphs.
using UnityEngine;

namespace TMPro
{
	public class TMP_FontAsset : ScriptableObject
	{
	}
}
