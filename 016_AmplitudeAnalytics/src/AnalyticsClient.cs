using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IAnalyticsClient. Callers that hold the interface see only the members declared
/// there.
/// </summary>
public class AnalyticsClient : IAnalyticsClient
{
	/// <summary>
	/// Raised to ask listeners to push out pending events; subscribers must unsubscribe or they
	/// stay referenced.
	/// </summary>
	public event Action FlushRequested;

	public event Action ResetRequested;

	/// <summary>
	/// context is optional and may be omitted for events with no user or device data.
	/// </summary>
	public ApiResponse SendEvent(string eventName, string payload, [Optional] IEventContext context)
	{
		return default;
	}

	// Properties
	public bool IsOptedOut
	{
		get
		{
			return default;
		}
	}

	public ApiResponse Identify(IEventContext context)
	{
		return default;
	}

	public ApiResponse Group(IEventContext context, Dictionary<string, string> traits)
	{
		return default;
	}

	public bool IsFeatureEnabled(string featureName)
	{
		return default;
	}

	public ConfigValue GetConfig(string configName)
	{
		return default;
	}

	public Layer CreateSession(string layerName)
	{
		return default;
	}

	public ConfigValue GetVariant(string experimentName)
	{
		return default;
	}

	public ApiResponse Flush()
	{
		return default;
	}
}
