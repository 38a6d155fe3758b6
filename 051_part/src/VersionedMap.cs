public readonly partial struct VersionedMap<TDeps, TData, TVersion>
{
    private sealed partial class PhaseRunner
    {
        /// <summary>
        /// Runs the callback, which has no dependencies and cannot fail
        /// </summary>
        public Result<UnitValue, Empty> Apply(TDeps deps, TData data)
        {
            phase(data);
            return Result<UnitValue, Empty>.FromValue(UnitValue.Instance);
        }
    }
}
