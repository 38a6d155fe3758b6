using RecNet.Permissions;

/// <summary>
/// Produces a fresh serializer codec for a permission.
/// </summary>
internal delegate SerializerCodec PermissionFactory();
