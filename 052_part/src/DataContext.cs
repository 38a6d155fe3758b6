using System;

/// <summary>
/// A data context over one value of ItemType: Write stores a value and raises Changed, Read puts
/// the value in Source as the type the key asks for (an enum as its number or back), or null when
/// it can't be had as that type.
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

    private object value;

    public void Read(StoreKey key)
    {
        Source.Value = null;
        if (value == null || key.Type.IsInstanceOfType(value))
        {
            Source.Value = value;
            return;
        }
        try
        {
            Source.Value = key.Type.IsEnum ? Enum.ToObject(key.Type, value) : Convert.ChangeType(value, key.Type);
        }
        catch (Exception e) when (e is InvalidCastException || e is ArgumentException || e is FormatException || e is OverflowException)
        {
            // Not to be had as the key's type: Source stays null, so callers fall back to their default.
        }
    }

    public void Write(StoreValue value)
    {
        this.value = value.Value;
        Changed?.Invoke();
    }

    public void Dispose()
    {
        IsActive = false;
        Changed = null;
    }
}
