/// <summary>
/// An internal keyed store and container whose index can also be set.
/// </summary>
internal interface IPositionedBinding : IKeyedStore<Unity.Entities.Entity>, IComponentContainer, System.IDisposable
{
	new int Index { get; set; }
}
