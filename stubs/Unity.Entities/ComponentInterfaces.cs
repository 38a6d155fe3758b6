// Stand-in for the component kinds of Unity.Entities (marker interfaces): the TypeManager reads them.
namespace Unity.Entities
{
	public interface IComponentData
	{
	}

	public interface ISharedComponentData
	{
	}

	public interface IBufferElementData
	{
	}

	public interface ISystemStateComponentData : IComponentData
	{
	}

	public interface ISystemStateBufferElementData : IBufferElementData
	{
	}
}
