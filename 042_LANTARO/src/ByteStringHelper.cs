/*
 * Declares an empty class with no members; the attribute leaves its memory layout and character
 * set to the runtime.
 */
using System.Runtime.InteropServices;
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class ByteStringHelper
{
}
