/*
 * Names three execution phases; COUNT comes last, so its value of 3 equals the number of phases.
 */
using Il2CppDummyDll;

public enum ExecutionPhase
{
	Main,
	NetworkReceive,
	Load,
	COUNT
}
