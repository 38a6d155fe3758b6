/// <summary>
/// Registration host exposing entry and subentry arrays, attaching requests and resolving against a
/// context, key, scope options and factory.
/// </summary>
public interface IEntryCollection : IRegistrationHost
{
    BindingEntry[] Entries { get; }

    BindingEntry[] Subentries { get; }

    void Attach(BindingRequest request);

    void Resolve(IDataContext context, ComponentKey key, ScopeOptions options, IBindingFactory factory);
}
