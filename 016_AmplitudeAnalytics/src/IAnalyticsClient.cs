/*
 * Contract that AnalyticsClient implements: sending events, identify and group calls, opt-out
 * state, configs and variants fetched from the server, and flushing queued events. In
 * AnalyticsClient, FlushRequested is raised at the start of every Flush.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public interface IAnalyticsClient
{
	// Events
	event Action FlushRequested;

	event Action ResetRequested;

	// Properties
	bool IsOptedOut { get; }

	// Methods
	ApiResponse SendEvent(string eventName, string payload, [Optional] IEventContext context);

	ApiResponse Identify(IEventContext context);

	ApiResponse Group(IEventContext context, Dictionary<string, string> traits);

	bool IsFeatureEnabled(string featureName);

	ConfigValue GetConfig(string configName);

	Layer CreateSession(string layerName);

	ConfigValue GetVariant(string experimentName);

	ApiResponse Flush();
}
