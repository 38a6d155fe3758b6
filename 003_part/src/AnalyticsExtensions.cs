/*
 * Wraps an awaited task so its outcome reaches an optional analytics sink: success logs an event,
 * and failure logs the exception and then rethrows it. The caller still sees the same result or
 * error as from the bare task. The generic and non-generic forms follow the same path.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using JetBrains.Annotations;

internal static class AnalyticsExtensions
{
	public static async Task<T> LogActionAsync<T>(this Task<T> task, [CanBeNull] IConnectionAnalytics analytics, string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo)
	{
		try
		{
			T result = await task;
			// Logging happens only after the await returns, so a logged event means the task
			// succeeded; a null sink skips logging.
			analytics?.LogEvent(clientName, actionName, actionContext, additionalInfo);
			return result;
		}
		catch (Exception exception)
		{
			analytics?.LogException(clientName, actionName, actionContext, exception, additionalInfo);
			// A bare throw keeps the original stack trace.
			throw;
		}
	}

	public static async Task LogActionAsync(this Task task, [CanBeNull] IConnectionAnalytics analytics, string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo)
	{
		try
		{
			await task;
			analytics?.LogEvent(clientName, actionName, actionContext, additionalInfo);
		}
		catch (Exception exception)
		{
			analytics?.LogException(clientName, actionName, actionContext, exception, additionalInfo);
			throw;
		}
	}
}
