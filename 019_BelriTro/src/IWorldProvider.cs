/*
 * Gives access to two ECS worlds, a policy lookup state, a settable version number and a readiness
 * flag.
 */
using System;
using Unity.Entities;
using Il2CppDummyDll;

internal interface IWorldProvider
{
	World PrimaryWorld { get; }

	World SecondaryWorld { get; }

	PolicyLookup State { get; }

	uint Version { get; set; }

	bool IsReady { get; }
}
