/// <summary>
/// One operation of a room record pipeline. Only named in signatures here.
/// </summary>
public class PipelineOperation
{
}
