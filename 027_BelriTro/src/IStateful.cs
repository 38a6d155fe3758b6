/// <summary>
/// Data that carries a component state.
/// </summary>
public interface IStateful
{
	ComponentState State { get; set; }
}
