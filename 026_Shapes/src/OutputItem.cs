/// <summary>
/// One sample of a work buffer's output (WorkBuffers.Samples).
/// </summary>
public struct OutputItem
{
}
