namespace LANTARO.Data
{
    /// <summary>
    /// An optional text setting of a dynamic element; the code names no value of it.
    /// </summary>
    public enum WrappingOption
    {
    }
}
