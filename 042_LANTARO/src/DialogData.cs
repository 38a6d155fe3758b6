using System;

/// <summary>
/// Base of the data a dialog shows; disposed when the dialog is done with it.
/// </summary>
public class DialogData : IDisposable
{
	public bool IsDisposed { get; private set; }

	public void Dispose()
	{
		IsDisposed = true;
	}
}
