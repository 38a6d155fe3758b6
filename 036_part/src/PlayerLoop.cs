/*
 * Adds custom update systems to the engine's player loop, one per LoopPhase value. Each LoopPhase
 * is tied to a built-in engine phase through enginePhases. A LoopSystem is spliced into that
 * phase's subsystem list with its Execute method as the update delegate. Execute runs whatever is
 * registered on UpdateHandler and records when it started. Systems are made on demand by
 * GetOrCreateSystem, or all at once by Initialize after assemblies load. Both use the enum's
 * integer value as an index, so the enum, enginePhases and loopSystems must stay in the same order
 * and length.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.LowLevel;
using Phases = UnityEngine.PlayerLoop;

public static class PlayerLoop
{
    /// <summary>
    /// Every LoopPhase value in declaration order, filled by the static constructor.
    /// </summary>
    public static LoopPhase[] Systems;

    /// <summary>
    /// One slot per LoopPhase, indexed by its integer value. A slot is null until its system is
    /// created, or after that system removes itself.
    /// </summary>
    private static LoopSystem[] loopSystems;

    /// <summary>
    /// The engine phase each LoopPhase runs in, indexed by LoopPhase.
    /// </summary>
    private static readonly Type[] enginePhases =
    {
        typeof(Phases.Update),
        typeof(Phases.Update),
        typeof(Phases.Update),
        typeof(Phases.FixedUpdate),
        typeof(Phases.EarlyUpdate),
        typeof(Phases.PreLateUpdate),
        typeof(Phases.PreLateUpdate),
        typeof(Phases.PostLateUpdate),
        typeof(Phases.PostLateUpdate),
        typeof(Phases.FixedUpdate),
        typeof(Phases.PreUpdate),
        typeof(Phases.Initialization),
        typeof(Phases.PostLateUpdate),
        typeof(Phases.EarlyUpdate),
        typeof(Phases.Initialization),
        typeof(Phases.PreLateUpdate),
        typeof(Phases.PostLateUpdate),
        typeof(Phases.FixedUpdate)
    };

    static PlayerLoop()
    {
        Systems = (LoopPhase[])Enum.GetValues(typeof(LoopPhase));
        loopSystems = new LoopSystem[Systems.Length];
    }

    /// <summary>
    /// The order only applies when a new system is created. An existing one keeps its place.
    /// </summary>
    public static LoopSystem GetOrCreateSystem(LoopPhase phase, int order = 90)
    {
        LoopSystem system = GetSystem(phase);
        if (system == null)
        {
            system = new LoopSystem(phase);
            loopSystems[(int)phase] = system;
            // Creation inserts immediately, so a returned new system is already in the loop.
            system.Insert(order);
        }
        return system;
    }

    public static LoopSystem GetSystem(LoopPhase phase)
    {
        return loopSystems[(int)phase];
    }

    /// <summary>
    /// Puts a system for each of Systems into the engine's frame loop, keeping those already made.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
    public static void Initialize()
    {
        foreach (LoopPhase phase in Systems)
        {
            LoopSystem system = GetOrCreateSystem(phase);
            if (!system.IsInLoop)
            {
                // Reached only for a stored system whose entry is missing from the current engine
                // loop. A freshly created one already passed IsInLoop.
                system.Insert(90);
            }
        }
    }

    public enum LoopPhase
    {
        Update,

        SchedulerUpdate,

        PostUpdate,

        FixedUpdate,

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

        private long startTime;

        private long executeTime;

        public long Timestamp;

        public int SubSystemCount;

        public LoopSystem(LoopPhase phase)
        {
            Phase = phase;
            UpdateHandler = new SampleBuffer();
        }

        internal bool IsInLoop
        {
            get
            {
                PlayerLoopSystem root = UnityEngine.LowLevel.PlayerLoop.GetCurrentPlayerLoop();
                PlayerLoopSystem[] siblings = root.subSystemList[EnginePhaseIndex(root)].subSystemList;
                // All inserted entries share the type LoopSystem, so the delegate's target is what
                // tells this instance apart.
                return Array.FindIndex(siblings, s => s.updateDelegate?.Target == this) >= 0;
            }
        }

        public void Clear()
        {
            UpdateHandler.Clear();
        }

        /// <summary>
        /// Runs the handler's callbacks, timing them in stopwatch ticks.
        /// </summary>
        public void Execute()
        {
            startTime = Stopwatch.GetTimestamp();
            UpdateHandler.Invoke();
            executeTime = Stopwatch.GetTimestamp() - startTime;
            // Timestamp holds the start of the latest run, in stopwatch ticks.
            Timestamp = startTime;
        }

        /// <summary>
        /// Places this system in its engine phase at the given position among the phase's systems.
        /// </summary>
        internal void Insert(int order)
        {
            PlayerLoopSystem root = UnityEngine.LowLevel.PlayerLoop.GetCurrentPlayerLoop();
            int phaseIndex = EnginePhaseIndex(root);
            var siblings = new List<PlayerLoopSystem>(root.subSystemList[phaseIndex].subSystemList);
            // The order is clamped to the list length. For example, order 90 with 12 existing
            // subsystems appends at index 12, the end of the phase.
            siblings.Insert(Math.Min(order, siblings.Count), new PlayerLoopSystem { type = typeof(LoopSystem), updateDelegate = Execute });
            SetSubSystems(root, phaseIndex, siblings.ToArray());
        }

        public void RemoveFromLoop()
        {
            PlayerLoopSystem root = UnityEngine.LowLevel.PlayerLoop.GetCurrentPlayerLoop();
            int phaseIndex = EnginePhaseIndex(root);
            // Keeps every entry except those whose delegate targets this instance.
            PlayerLoopSystem[] siblings = Array.FindAll(root.subSystemList[phaseIndex].subSystemList, s => s.updateDelegate?.Target != this);
            SetSubSystems(root, phaseIndex, siblings);
            // Clears the slot only if it still refers to this instance.
            if (loopSystems[(int)Phase] == this)
            {
                loopSystems[(int)Phase] = null;
            }
        }

        private int EnginePhaseIndex(PlayerLoopSystem root)
        {
            // Finds the first top-level engine phase whose type matches this system's mapped
            // phase.
            return Array.FindIndex(root.subSystemList, s => s.type == enginePhases[(int)Phase]);
        }

        private static void SetSubSystems(PlayerLoopSystem root, int phaseIndex, PlayerLoopSystem[] subSystems)
        {
            // Builds a new top-level array with one phase's subsystem list replaced. The whole
            // root then goes back through SetPlayerLoop, which takes the complete loop tree.
            var phases = (PlayerLoopSystem[])root.subSystemList.Clone();
            phases[phaseIndex].subSystemList = subSystems;
            root.subSystemList = phases;
            UnityEngine.LowLevel.PlayerLoop.SetPlayerLoop(root);
        }
    }
}
