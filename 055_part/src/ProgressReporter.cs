/*
 * Combines several progress sources into one overall value from 0 to 1. Each attached source gets
 * a span of that range, and its handler maps the source's own progress into the span and writes it
 * to an inner tracker. The tracker's change event is forwarded as ProgressChanged. The spans
 * follow one another, so the overall value is whatever the latest reporting source mapped to.
 * Dispose detaches every stored handler.
 */
using System;
using System.Runtime.InteropServices;

public class ProgressReporter : IProgressSource, IDisposable
{
	private readonly int _sourceCount;

	private int _attachedCount;

	private readonly IProgressSource[] _sources;

	private readonly ProgressChangedHandler[] _handlers;

	private readonly ProgressSpan[] _spans;

	private ProgressSpan _currentSpan;

	private readonly ProgressTracker _tracker;

	/// <summary>
	/// Takes up to sourceCount sources; the overall value is kept in its own tracker.
	/// </summary>
	public ProgressReporter(int sourceCount)
	{
		_sourceCount = sourceCount;
		_sources = new IProgressSource[sourceCount];
		_handlers = new ProgressChangedHandler[sourceCount];
		_spans = new ProgressSpan[sourceCount];
		_tracker = new ProgressTracker();
		_tracker.ProgressChanged += progress => ProgressChanged?.Invoke(progress);
	}

	public float Progress => _tracker.Progress;

	public event ProgressChangedHandler ProgressChanged;

	public ProgressTracker CreateTracker(ProgressSpan span)
	{
		ProgressTracker tracker = new ProgressTracker();
		Attach(tracker, span);
		return tracker;
	}

	/// <summary>
	/// A source given no span gets an equal share of what the earlier spans leave.
	/// </summary>
	public void Attach(IProgressSource source, [Optional] ProgressSpan span)
	{
		// A default ProgressSpan has IsValid false, which means no span was given. Example with
		// four sources: the automatic spans come out [0, 0.25], [0.25, 0.5], [0.5, 0.75], [0.75,
		// 1].
		if (!span.IsValid)
		{
			float start = _currentSpan.End;
			span = new ProgressSpan(start, start + (1f - start) / (_sourceCount - _attachedCount));
		}
		int index = _attachedCount++;
		_currentSpan = span;
		_sources[index] = source;
		_spans[index] = span;
		// Source progress 0.5 in span [0.25, 0.5] gives an overall 0.375. Each delegate is stored
		// so that Dispose can remove that exact one.
		_handlers[index] = progress => _tracker.Progress = _spans[index].Start + progress * _spans[index].Length;
		source.ProgressChanged += _handlers[index];
	}

	public void Dispose()
	{
		for (int i = 0; i < _attachedCount; i++)
		{
			_sources[i].ProgressChanged -= _handlers[i];
		}
	}

	public readonly struct ProgressSpan
	{
		public readonly float Start;

		public readonly float End;

		internal readonly bool IsValid;

		public float Length => End - Start;

		public ProgressSpan(float start, float end)
		{
			Start = start;
			End = end;
			IsValid = true;
		}

		public override string ToString()
		{
			return "[" + Start + ", " + End + "]";
		}
	}
}
