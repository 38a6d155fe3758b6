/// <summary>
/// A primitive mesh the registry hands out for a PrimitiveShapeType.
/// </summary>
public struct ShapeHandle
{
}
