/*
 * Provides two hide behaviours for a list model. One hides the view when the list is empty, but
 * only if a flag allows it. The other hides the view whenever the list has at least one item.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;

namespace LANTARO.Data
{
	public class ListModelController : InterfaceModelController<IListModel>
	{
		[Serializable]
		private class HideIfEmptyImpl : HideableControllerImpl<IListModel>
		{
			[SerializeField]
			private bool canHideBeforeRefresh;
			
			protected override void Configure()
			{
				// Both conditions are needed: an empty list stays visible unless
				// canHideBeforeRefresh is set.
				this.SetHidden(this.Model.Count == 0 && this.canHideBeforeRefresh);
			}
			
			protected override void OnValidate()
			{
				// The flag is set from the current count, so a list that is empty when validated
				// becomes hideable.
				this.canHideBeforeRefresh = this.Model.Count == 0;
			}
		}
		
		[Serializable]
		private class HideIfNotEmptyImpl : HideableControllerImpl<IListModel>
		{
			protected override void Configure()
			{
				this.SetHidden(this.Model.Count > 0);
			}
		}
	}
}
