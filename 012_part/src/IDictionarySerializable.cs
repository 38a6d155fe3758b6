using System.Collections.Generic;

/// <summary>
/// State that is written to and read back from a dictionary of named values.
/// </summary>
public interface IDictionarySerializable
{
	Dictionary<string, object> ToDictionary();

	void FromDictionary(Dictionary<string, object> data);
}
