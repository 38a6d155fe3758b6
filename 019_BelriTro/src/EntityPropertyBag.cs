/*
 * Registers a property bag for ParentLinkComponent with one visible property, labelled Parent,
 * that wraps the component's Parent entity in a ComponentValue when read and unwraps it when
 * written.
 */
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;
using Il2CppDummyDll;

internal class EntityPropertyBag : ContainerPropertyBag<ParentLinkComponent>
{
	public EntityPropertyBag()
	{
		AddProperty(new EntityProperty());
	}

	private class EntityProperty : Property<ParentLinkComponent, ComponentValue>
	{
		public override string DisplayName
		{
			get
			{
				return "Parent";
			}
		}

		public override bool IsHidden
		{
			get
			{
				return false;
			}
		}

		public override ComponentValue GetValue(ref ParentLinkComponent container)
		{
			return new ComponentValue(container.Parent);
		}

		public override void SetValue(ref ParentLinkComponent container, ComponentValue value)
		{
			// Any value that is not an Entity, including a null value, sets the parent to
			// Entity.Null instead of throwing.
			container.Parent = value.Value is Unity.Entities.Entity parent ? parent : Unity.Entities.Entity.Null;
		}
	}
}
