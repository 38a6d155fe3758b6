/// <summary>
/// Contract for objects whose OptionalSettings context can be both read and replaced.
/// </summary>
public interface IContextOwner
{
	OptionalSettings Context { get; set; }
}
