/// <summary>
/// Registration host that registers into a data context through a binding factory.
/// </summary>
public interface IRegistrar : IRegistrationHost
{
    void Register(IDataContext context, IBindingFactory factory);
}
