/// <summary>
/// View lifecycle contract made of state flags and Invoke methods for initialize, show, hide,
/// dispose, model change and validation.
/// </summary>
public interface IViewLifecycle
{
	IViewComponent Model2 { get; set; }

	bool IsInitialized { get; }

	bool IsShown { get; }

	bool IsHidden { get; }

	bool IsDisposed { get; }

	bool IsReady { get; }

	void InvokeInitialize(IViewComponent model, IViewHandle handle);

	void InvokeOnShow();

	void InvokeOnHide();

	void InvokeDispose();

	void InvokeOnModelChanged(IViewComponent model);

	void InvokeOnValidate();
}
