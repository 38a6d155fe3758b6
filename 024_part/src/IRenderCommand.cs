/*
 * A single command that records itself into a Unity CommandBuffer.
 */
using UnityEngine.Rendering;

public interface IRenderCommand
{
	// Methods
	void Record(CommandBuffer commandBuffer);
}
