/*
 * Describes a host with an event camera, a transform-sync event and an object-change signal.
 */
using UnityEngine;

public interface IAnchorHost
{
	Camera EventCamera
	{
		get;
	}

	SimpleEvent TransformSyncEvent
	{
		get;
	}

	EventSignal<GameObject> ObjectChanged
	{
		get;
	}
}
