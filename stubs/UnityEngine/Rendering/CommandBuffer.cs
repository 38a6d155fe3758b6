// Stand-in for UnityEngine.Rendering.CommandBuffer: a list of rendering commands; nothing is drawn,
// and the game only passes it around so far.
namespace UnityEngine.Rendering
{
	public class CommandBuffer
	{
	}
}
