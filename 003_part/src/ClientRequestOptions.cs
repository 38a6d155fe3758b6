/*
 * Request options that add a string-keyed metadata dictionary to the base options.
 */
using System.Collections.Generic;

public class ClientRequestOptions : OptionsBase
{
	public readonly Dictionary<string, string> Metadata;
}
