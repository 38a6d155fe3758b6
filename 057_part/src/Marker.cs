/// <summary>
/// The marks that go with a weighted sequence of items. Not 002's [Marker] attribute: that one is
/// MarkerAttribute, and as this is no attribute, [Marker] still names it.
/// </summary>
public struct Marker
{
}
