/// <summary>
/// Flow stack contract with a pop returning a bool, plus the current depth.
/// </summary>
public interface IFlowStack
{
	bool PopFlow();

	int FlowDepth { get; }
}
