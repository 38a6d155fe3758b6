using BelriTro.ObjectModel.Protobufs.Runtime;

namespace BelriTro.ObjectModel.Entities.Runtime
{
	/// <summary>
	/// A binding's field: the value of the component field its descriptor names, as last read.
	/// </summary>
	public sealed class ComponentField<T> : ChildBufferElement
	{
		public ComponentField(FieldDescriptor<T> descriptor)
		{
			Descriptor = descriptor;
		}

		public FieldDescriptor<T> Descriptor { get; }

		public T Value { get; private set; }

		public override void ReadFrom(object component)
		{
			Value = (T)component.GetType().GetField(Descriptor.Name).GetValue(component);
		}
	}
}
