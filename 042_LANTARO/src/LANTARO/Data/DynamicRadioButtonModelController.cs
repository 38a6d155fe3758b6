/*
 * Binds one radio button of a dynamic group. A label shows the text of the button's Group, and a
 * toggle is on only while the shared Selection is that Group. A third behaviour forwards group
 * changes as this model's own change, so the label and toggle refresh.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LANTARO.Data
{
	public class DynamicRadioButtonModelController : ModelController<DynamicRadioButtonModel>
	{
		[Serializable]
		private class LabelTextImpl : TextControllerImpl<DynamicRadioButtonModel>
		{
			protected override void Configure()
			{
				this.label.text = this.Model.Group.Text;
			}
		}
		
		[Serializable]
		private class ConfigureImpl : ToggleControllerImpl<DynamicRadioButtonModel>
		{
			[NonSerialized]
			private uint lastRefreshVersion;
			
			protected override void Configure()
			{
				this.toggle.SetIsOnWithoutNotify(this.Model.Selection == this.Model.Group);
				// Storing the selection's Version lets a later click tell whether the selection
				// changed since this refresh.
				this.lastRefreshVersion = this.Model.Selection.Version;
			}
			
			protected override void OnButtonClicked()
			{
				// Selection unchanged since the last refresh and the selected radio clicked off:
				// just resync the visuals, a radio is not deselected by its own click.
				if (this.Model.Selection.Version == this.lastRefreshVersion && !this.toggle.isOn)
				{
					this.Configure();
					return;
				}
				// A click that turns the toggle on selects this option. A click that turns it off
				// after the selection moved does nothing.
				if (this.toggle.isOn)
				{
					this.Model.Group.Select();
				}
			}
		}
		
		[Serializable]
		private class SubscribeToGroupImpl : ControllerImplementation<DynamicRadioButtonModel>
		{
			[NonSerialized]
			private DynamicRadioButtonGroupModel groupModel;
			
			/// <summary>
			/// Refreshes are driven by the group subscription set up in OnInitialize rather than by
			/// the default model events.
			/// </summary>
			public override bool SubscribeToDefaultModelEvents
			{
				get
				{
					return false;
				}
			}
			
			protected override void OnInitialize()
			{
				// The group is cached so OnDispose unsubscribes from the same instance it
				// subscribed to.
				this.groupModel = this.Model.Group;
				this.groupModel.OnModelChanged += this.Configure;
			}
			
			protected override void OnDispose()
			{
				this.groupModel.OnModelChanged -= this.Configure;
				this.groupModel = null;
			}
			
			protected override void Configure()
			{
				this.Model.NotifyModelChanged();
			}
		}
	}
}
