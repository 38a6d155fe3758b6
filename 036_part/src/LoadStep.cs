/// <summary>
/// One step a routine yields: null waits for the next run of its loop phase, and a routine that is
/// itself a step is waited for until it is finished.
/// </summary>
public interface LoadStep
{
}
