using System;

/// <summary>
/// A data context over one value of ItemType kept in a ValueSource: Write stores a value and raises
/// Changed, Read gives the value as the type the key asks for (an enum as its number or back).
/// </summary>
public sealed class DataContext : IDataContext
{
    public DataContext(string name, Type itemType, ValueSource source)
    {
        Name = name;
        ItemType = itemType;
        Source = source;
        IsActive = true;
    }

    public event Action Changed;

    public string Name { get; }

    public bool IsActive { get; private set; }

    public ValueSource Source { get; }

    public Type ItemType { get; }

    public StoreValue Read(StoreKey key)
    {
        object value = Source.Value;
        if (value == null || key.Type.IsInstanceOfType(value))
        {
            return new StoreValue(value);
        }
        if (key.Type.IsEnum)
        {
            return new StoreValue(Enum.ToObject(key.Type, value));
        }
        return new StoreValue(Convert.ChangeType(value, key.Type));
    }

    public void Write(StoreValue value)
    {
        Source.Value = value.Value;
        Changed?.Invoke();
    }

    public void Dispose()
    {
        IsActive = false;
        Changed = null;
    }
}
