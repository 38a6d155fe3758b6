using UnityEngine;

public interface IViewHandle
{
	GameObject ViewObject { get; }

	MonoBehaviour ViewBehaviour { get; }

	bool IsBound { get; }

	void TryInitialize();

	IViewComponent Model { get; set; }

	/// <summary>
	/// subscribe defaults to true; pass false to bind the reference without subscribing.
	/// </summary>
	void InitializeModelReference<U>(ref U model, bool subscribe = true) where U : class, IViewComponent;

	/// <summary>
	/// Counterpart to InitializeModelReference; call it with the same model when unbinding.
	/// </summary>
	void UninitializeModelReference<U>(U model) where U : class, IViewComponent;
}
