/*
 * Creates typed value bindings for bool, float, int, string, count, enum, flags and int pairs,
 * registers owner and target callbacks, and exposes Initialize, Begin and Complete calls and
 * leveled Report messages.
 */
using System;

public interface IBindingFactory
{
    void RegisterCallback(object owner, object target, Action callback);

    void Initialize();

    void Report(string message, int level = 0);

    void Begin();

    void Complete();

    IValueBinding<bool> CreateBoolBinding();

    IValueBinding<float> CreateFloatBinding();

    IValueBinding<int> CreateIntBinding();

    IValueBinding<string> CreateStringBinding();

    IValueBinding<int> CreateCountBinding();

    /// <summary>
    /// Enum and flags bindings take the enum Type at runtime and return untyped Enum bindings.
    /// </summary>
    IValueBinding<Enum> CreateEnumBinding(Type type);

    IValueBinding<Enum> CreateFlagsBinding(Type type);

    IValueBinding<ValueTuple<int, int>> CreatePairBinding();
}
