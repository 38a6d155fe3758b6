/// <summary>
/// What an IDataResolver gives for a key. Nothing reads its members yet.
/// </summary>
public class FlowReport
{
}
