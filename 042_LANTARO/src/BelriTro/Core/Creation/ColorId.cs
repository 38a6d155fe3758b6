namespace BelriTro.Core.Creation
{
    /// <summary>
    /// The id of a creation colour (CreateModeColorManager's ids); the code names no value of it.
    /// </summary>
    public enum ColorId
    {
    }
}
