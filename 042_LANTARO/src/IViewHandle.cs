using System;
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

	/// <summary>
	/// The model of type U the view reaches: its own, else one the screen model (IModelHub) above
	/// it holds; null when there is none.
	/// </summary>
	U GetModel<U>() where U : class;

	/// <summary>
	/// Raised with the view's page when its model changes or is replaced, before its pieces refresh.
	/// </summary>
	event Action<PageWrapper> OnModelChanged;
}
