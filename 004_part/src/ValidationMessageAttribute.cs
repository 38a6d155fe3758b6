/*
 * Unity property attribute holding message text and a severity; one field may carry several
 * messages.
 */
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class ValidationMessageAttribute : PropertyAttribute
{
	/// <summary>
	/// The values are 0 to 3 in the order None, Info, Warning, Error, so numeric comparison ranks
	/// them by severity.
	/// </summary>
	public enum MessageSeverity
	{
		None,
		Info,
		Warning,
		Error
	}

	public readonly string MessageText;

	public readonly ValidationMessageAttribute.MessageSeverity Severity;

	/// <summary>
	/// If severity is left out, it is None.
	/// </summary>
	public ValidationMessageAttribute(string messageText, ValidationMessageAttribute.MessageSeverity severity = ValidationMessageAttribute.MessageSeverity.None)
	{
		MessageText = messageText;
		Severity = severity;
	}
}
