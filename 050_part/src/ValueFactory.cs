/// <summary>
/// A parameterless factory returning a T; because it is covariant, a ValueFactory&lt;string&gt; can
/// be used as a ValueFactory&lt;object&gt;.
/// </summary>
public delegate T ValueFactory<out T>();
