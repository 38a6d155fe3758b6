/*
 * Contract for a named source that raises an event whenever a permission changes.
 */
using RecNet.Permissions;

public interface IPermissionNotifier<TPermission>
{
    event PermissionHandler<TPermission> PermissionChanged;

    string DisplayName { get; }
}
