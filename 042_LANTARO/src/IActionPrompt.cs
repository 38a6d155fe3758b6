/*
 * Prompt contract that adds a title, a subtitle and a parameterless confirm callback to the
 * inherited view and model members.
 */
using System;
public interface IActionPrompt : IRefreshableLabel, IDismissible, IModelHub, IViewComponent, IEntityState
{
	string Title
	{
		get;
	}
	Action OnConfirm
	{
		get;
	}
	string Subtitle
	{
		get;
	}
}
