namespace BelriTro.ObjectModel.Entities.Runtime
{
	/// <summary>
	/// One field of a binding, filled from its component when the binding binds an entity.
	/// </summary>
	public abstract class ChildBufferElement
	{
		public abstract void ReadFrom(object component);
	}
}
