/*
 * Registrar that also answers whether a given runtime Type is allowed.
 */
using System;

public interface ITypeFilter : IRegistrar, IRegistrationHost
{
    bool IsTypeAllowed(Type type);
}
