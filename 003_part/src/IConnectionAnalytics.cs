/*
 * Contract for an analytics sink that records connection actions at event, info, warning and
 * exception level. Each entry is tagged with a client name, an action name and a server address.
 * The sink can also set a per-client user property from a status response.
 */
using System;
using System.Runtime.InteropServices;

public interface IConnectionAnalytics
{
	void LogEvent(string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo);

	void LogWarning(string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo);

	void LogInfo(string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo);

	void LogException(string clientName, string actionName, ServerAddress actionContext, Exception exception, [Optional] string additionalInfo);

	void SetUserProperty(string clientName, StatusResponse status);
}
