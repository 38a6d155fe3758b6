using System;

/// <summary>
/// Names a service by its implementation type and the type that owns it.
/// </summary>
public readonly struct ServiceKey : IEquatable<ServiceKey> {
    public readonly Type ImplementationType;
    public readonly Type OwnerType;

    public ServiceKey(Type implementationType, Type ownerType) {
        ImplementationType = implementationType;
        OwnerType = ownerType;
    }

    public bool Equals(ServiceKey other) { return ImplementationType == other.ImplementationType && OwnerType == other.OwnerType; }
    public override bool Equals(object obj) { return obj is ServiceKey other && Equals(other); }
    public override int GetHashCode() { return HashCode.Combine(ImplementationType, OwnerType); }
}
