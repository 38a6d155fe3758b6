using System.Runtime.InteropServices;
using System.Threading.Tasks;
using JetBrains.Annotations;

/// <summary>
/// Extension methods that attach analytics logging to a running task, for both result and plain
/// tasks.
/// </summary>
internal static class AnalyticsExtensions
{
	/// <summary>
	/// The analytics client may be null, so callers need not check it before chaining.
	/// </summary>
	public static Task<T> LogActionAsync<T>(this Task<T> task, [CanBeNull] IAnalyticsClient analytics, string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo)
	{
		return null;
	}

	public static Task LogActionAsync(this Task task, [CanBeNull] IAnalyticsClient analytics, string clientName, string actionName, ServerAddress actionContext, [Optional] string additionalInfo)
	{
		return null;
	}
}
