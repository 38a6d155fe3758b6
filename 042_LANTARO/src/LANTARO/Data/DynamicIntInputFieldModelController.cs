/*
 * Holds two serializable button behaviours for an integer input field, both bound to a FieldTarget
 * model. A click on one calls Increment and a click on the other calls Decrement.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LANTARO.Data
{
	public class DynamicIntInputFieldModelController : ModelController<DynamicIntInputFieldModel>
	{
		[Serializable]
		private class IncrementButtonImpl : ButtonControllerImpl<FieldTarget>
		{
			/// <summary>
			/// Left empty because this button has no display state of its own to refresh.
			/// </summary>
			protected override void Configure()
			{
			}
			
			protected override void OnButtonClicked()
			{
				this.Model.Increment();
			}
		}
		
		[Serializable]
		private class DecrementButtonImpl : ButtonControllerImpl<FieldTarget>
		{
			protected override void Configure()
			{
			}
			
			protected override void OnButtonClicked()
			{
				this.Model.Decrement();
			}
		}
	}
}
