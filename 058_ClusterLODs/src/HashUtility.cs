/// <summary>
/// Declares CombineHashes, a static method taking two byte arrays and returning a string.
/// </summary>
public class HashUtility
{
	public static string CombineHashes(byte[] first, byte[] second)
	{
		return null;
	}
}
