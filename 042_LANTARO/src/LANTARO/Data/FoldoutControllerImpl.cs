/*
 * Base for behaviours driven by a serialized Foldout. OnInitialize subscribes the subclass's
 * SetExpandedState to the foldout's expanded-state event, and OnDispose removes that subscription,
 * so the two calls must come in pairs.
 */
using UnityEngine;

namespace LANTARO.Data
{
	public abstract class FoldoutControllerImpl<T> : ControllerImplementation<T>
	where T : class, IDialogHost
	{
		[SerializeField] 
		protected Foldout foldout;
		
		public override bool OnModelChangedCanBeQueued
		{
			get
			{
				return false;
			}
		}
		
		protected override void OnInitialize()
		{
			this.foldout.OnExpandedChanged += this.SetExpandedState;
		}
		
		protected override void OnDispose()
		{
			this.foldout.OnExpandedChanged -= this.SetExpandedState;
		}
		
		protected abstract void SetExpandedState(bool expanded);
	}
}
