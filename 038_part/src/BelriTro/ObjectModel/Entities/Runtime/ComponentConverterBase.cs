using Unity.Entities;

namespace BelriTro.ObjectModel.Entities.Runtime
{
	/// <summary>
	/// Base of the generated bindings: binds an entity's TData to the binding's fields and ties the
	/// entity to the binding through a TLink component.
	/// </summary>
	public abstract class ComponentConverterBase<TLink, TData> where TLink : struct, IComponent where TData : struct, IComponentData
	{
		protected abstract ChildBufferElement[] Dependencies { get; }

		protected abstract TLink CreateComponent(Entity entity);

		/// <summary>
		/// Reads the entity's TData into each field of the binding, then makes the entity's link.
		/// </summary>
		public TLink Bind(EntityManager entityManager, Entity entity)
		{
			object data = entityManager.GetComponentData<TData>(entity);
			foreach (ChildBufferElement field in Dependencies)
			{
				field.ReadFrom(data);
			}
			return CreateComponent(entity);
		}
	}
}
