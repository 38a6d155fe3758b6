// Stand-in for Unity.Properties.ContainerPropertyBag<TContainer>: the properties of a container type,
// in the order added.
using System.Collections.Generic;

namespace Unity.Properties
{
	public abstract class ContainerPropertyBag<TContainer>
	{
		private readonly List<object> properties = new List<object>();

		public IReadOnlyList<object> Properties => properties;

		protected void AddProperty<TValue>(Property<TContainer, TValue> property)
		{
			properties.Add(property);
		}
	}
}
