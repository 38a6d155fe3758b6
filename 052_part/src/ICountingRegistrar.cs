/// <summary>
/// Registrar and registration host that also returns an int count for a BindingRequest.
/// </summary>
public interface ICountingRegistrar : IRegistrar, IRegistrationHost
{
    int CountRegistrations(BindingRequest request);
}
