namespace BelriTro.ObjectModel.Protobufs.Runtime
{
	/// <summary>
	/// Names the field of a component that a binding's field of type T stands for.
	/// </summary>
	public sealed class FieldDescriptor<T>
	{
		public FieldDescriptor(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
