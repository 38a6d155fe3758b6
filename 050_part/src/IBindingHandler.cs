/// <summary>
/// Lets a service add its own bindings through the descriptor before injection.
/// </summary>
public interface IBindingHandler {
    void Bind(IServiceDescriptor context);
}
