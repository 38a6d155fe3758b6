using System;

/// <summary>
/// The persisted state of one view of a room, under the view's id.
/// </summary>
public interface IPersistenceView
{
	Guid ViewId { get; set; }

	PoseTransform? Pose { get; set; }

	IPersistenceView Clone();
}
