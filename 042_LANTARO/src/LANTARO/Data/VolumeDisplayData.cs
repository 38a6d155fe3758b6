namespace LANTARO.Data
{
    /// <summary>
    /// The data of a volume display: its layout overrides.
    /// </summary>
    public class VolumeDisplayData : ElementBinding
    {
        public OptionalSettings Context;
    }
}
