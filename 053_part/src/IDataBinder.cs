/*
 * Binds a container to a component handle, with optional context.
 */
using System.Runtime.InteropServices;

public interface IDataBinder
{
	void Bind(IComponentContainer container, in ComponentHandle handle, [Optional] object context);
}
