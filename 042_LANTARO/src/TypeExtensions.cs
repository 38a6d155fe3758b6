using System;

/// <summary>
/// Helpers on types.
/// </summary>
public static class TypeExtensions
{
	/// <summary>
	/// The message headed by the name of the type it is about.
	/// </summary>
	public static string FormatExceptionMessage(this Type type, string message)
	{
		return $"[{type.Name}] {message}";
	}
}
