/*
 * Base view contract: header and footer change sources, an observable model, visibility and
 * interactability flags, and the root GameObject.
 */
using LANTARO.Data;
using UnityEngine;
public interface IViewComponent : IEntityState
{
	ChangeEventSource Header
	{
		get;
	}
	ObservableValue<ModelBase> ModelSource
	{
		get;
	}
	ChangeEventSource Footer
	{
		get;
	}
	bool IsVisible
	{
		get;
	}
	bool IsInteractable
	{
		get;
	}
	GameObject RootObject
	{
		get;
	}
}
