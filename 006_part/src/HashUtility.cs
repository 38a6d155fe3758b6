using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class HashUtility
{
	/// <summary>
	/// Takes two byte arrays and returns a string rather than bytes.
	/// </summary>
	public static string Combine(byte[] first, byte[] second)
	{
		return null;
	}
}
