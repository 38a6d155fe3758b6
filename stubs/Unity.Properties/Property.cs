// Stand-in for Unity.Properties.Property<TContainer,TValue>: one property of a container type, read
// and written through the container by reference.
namespace Unity.Properties
{
	public abstract class Property<TContainer, TValue>
	{
		public virtual string DisplayName => GetType().Name;

		public virtual bool IsHidden => false;

		public abstract TValue GetValue(ref TContainer container);

		public abstract void SetValue(ref TContainer container, TValue value);
	}
}
