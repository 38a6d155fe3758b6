/*
 * Model controller for DynamicUIModel that nests a private serializable test implementation.
 */
using System;
namespace LANTARO.Data
{
	public class DynamicUIModelController : ModelController<DynamicUIModel>
	{
		[Serializable]
		private class TestImpl : ControllerImplementation<DynamicUIModel>
		{
			/// <summary>
			/// The override has an empty body, so this implementation adds no configuration steps
			/// of its own.
			/// </summary>
			protected override void Configure()
			{
			}
		}
	}
}
