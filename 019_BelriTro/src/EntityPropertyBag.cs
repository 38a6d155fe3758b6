using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;
using Il2CppDummyDll;

/// <summary>
/// Property bag that exposes ParentLinkComponent to Unity Properties visitors.
/// </summary>
internal class EntityPropertyBag : ContainerPropertyBag<ParentLinkComponent>
{
	/// <summary>
	/// Single property mapping the container to a ComponentValue.
	/// </summary>
	private class EntityProperty : Property<ParentLinkComponent, ComponentValue>
	{
		public override string DisplayName
		{
			get
			{
				return default(string);
			}
		}

		public override bool IsHidden
		{
			get
			{
				bool v;
				v = default(bool);
				return v;
			}
		}

		public override ComponentValue GetValue(ref ParentLinkComponent container)
		{
			return default(ComponentValue);
		}

		/// <summary>
		/// Takes the container by ref so a write lands on the caller's struct, not a copy.
		/// </summary>
		public override void SetValue(ref ParentLinkComponent container, ComponentValue value)
		{
		}
	}
}
