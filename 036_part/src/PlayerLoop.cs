public static class PlayerLoop
{
    public static LoopPhase[] Systems;

    private static LoopSystem[] loopSystems;

    static PlayerLoop()
    {
    }

    /// <summary>
    /// Returns the system for the phase, creating it when absent; order defaults to 90 and only
    /// applies when a new system is made.
    /// </summary>
    public static LoopSystem GetOrCreateSystem(LoopPhase phase, int order = 90)
    {
        return null;
    }

    /// <summary>
    /// Unlike GetOrCreateSystem, this never creates a system for a phase that has none.
    /// </summary>
    public static LoopSystem GetSystem(LoopPhase phase)
    {
        return null;
    }

    public static void Initialize()
    {
    }

    /// <summary>
    /// Values are used as phase keys; reordering them changes which system each key maps to.
    /// </summary>
    public enum LoopPhase
    {
        Update,

        SchedulerUpdate,

        PostUpdate,

        FixedUpdate,

        /// <summary>
        /// The misspelled name is the public identifier; renaming it breaks callers.
        /// </summary>
        NetworkSendRecieve,

        RigidbodyExLateUpdate,

        LateUpdate,

        PreRenderUpdate,

        LatePreRenderUpdate,

        PhysicsFixedUpdate,

        PhysicsUpdate,

        SendFrameStarted,

        FinishFrameRendering,

        PhysicsResetInterpolatedPosition,

        FullPlayerLoop,

        OMPostGameplayUpdateSystem,

        OMPreRenderSystem,

        OMPostPhysicsFixedUpdateSystem
    }

    public class LoopSystem
    {
        public readonly LoopPhase Phase;

        public readonly SampleBuffer UpdateHandler;

        /// <summary>
        /// startTime and executeTime are private timing fields kept beside the public Timestamp.
        /// </summary>
        private long startTime;

        private long executeTime;

        public long Timestamp;

        public int SubSystemCount;

        public void Clear()
        {
        }

        public void Execute()
        {
        }

        public void RemoveFromLoop()
        {
        }
    }
}
