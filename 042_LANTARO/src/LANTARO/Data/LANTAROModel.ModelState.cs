namespace LANTARO.Data
{
    public abstract partial class LANTAROModel
    {
        /// <summary>
        /// The state of a screen model that takes no arguments to refresh.
        /// </summary>
        public struct ModelState
        {
        }
    }
}
