/// <summary>
/// A buffer of registered types derived from BaseClass.
/// </summary>
internal sealed class TypeRegistry3<BaseClass>
{
}
