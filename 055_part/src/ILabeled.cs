/// <summary>
/// Declares two string accessors, a label and a tag, for implementers.
/// </summary>
public interface ILabeled
{
	string GetLabel();

	string GetTag();
}
