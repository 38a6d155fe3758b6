/// <summary>
/// An error that carries no detail. A class, so that an instance counts as an error in a Result
/// (whose error is its default when Ok).
/// </summary>
public sealed class Empty
{
}
