/// <summary>
/// Base of the processors the scheduler creates from [ProcessorOptions].
/// </summary>
internal abstract class ProcessorBase : IComponent
{
}
