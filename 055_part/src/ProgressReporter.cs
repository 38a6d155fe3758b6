using System;
using System.Runtime.InteropServices;

/// <summary>
/// Combines several progress sources into one value, giving each source its own span of the overall
/// range.
/// </summary>
public class ProgressReporter : IProgressSource, IDisposable
{
	private readonly int _sourceCount;

	private int _attachedCount;

	private readonly IProgressSource[] _sources;

	private readonly ProgressChangedHandler[] _handlers;

	private readonly ProgressSpan[] _spans;

	private ProgressSpan _currentSpan;

	private readonly ProgressTracker _tracker;

	public float Progress => 0f;

	public event ProgressChangedHandler ProgressChanged;

	public ProgressTracker CreateTracker(ProgressSpan span)
	{
		return null;
	}

	public void Attach(IProgressSource source, [Optional] ProgressSpan span)
	{
	}

	public void Dispose()
	{
	}

	/// <summary>
	/// Marks the slice of overall progress that one source fills, from Start to End.
	/// </summary>
	public readonly struct ProgressSpan
	{
		public readonly float Start;

		public readonly float End;

		/// <summary>
		/// Set apart from Start and End, so a default span can be told from one built by the
		/// constructor.
		/// </summary>
		internal readonly bool IsValid;

		public float Length => 0f;

		public ProgressSpan(float start, float end)
		{
			this = default(ProgressSpan);
		}

		public override string ToString()
		{
			return null;
		}
	}
}
