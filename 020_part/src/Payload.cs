using System;
using Google.Protobuf;

/// <summary>
/// The saved module state of a view: its data and its last pose.
/// </summary>
public class Payload : IPersistenceView
{
	public Guid ViewId { get; set; }

	public PoseTransform? Pose { get; set; }

	public ByteString State;

	public IPersistenceView Clone()
	{
		return new Payload { ViewId = ViewId, Pose = Pose, State = State };
	}
}
