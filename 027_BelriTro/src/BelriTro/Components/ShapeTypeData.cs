/*
 * Entities component storing one EShapeType value for its entity.
 */
using Unity.Entities;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct ShapeTypeData : IComponentData
	{
		public EShapeType shapeType;
	}
}
