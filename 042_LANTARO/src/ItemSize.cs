public enum ItemSize
{
	/// <summary>
	/// Explicit values keep stored or serialized sizes stable if members are reordered.
	/// </summary>
	Small = 0,
	Medium = 1,
	Large = 2,
	/// <summary>
	/// The size a new picker dialog starts with.
	/// </summary>
	Default = Medium
}
