/// <summary>
/// Receives the permission that changed.
/// </summary>
public delegate void PermissionHandler<TPermission>(TPermission permission);
