namespace LANTARO.Data
{
    /// <summary>
    /// What a queued refresh waits for before it runs.
    /// </summary>
    public enum HoldStep
    {
        /// <summary>
        /// The end of the frame, after the canvases have laid out their elements.
        /// </summary>
        UntilLayoutComplete
    }
}
