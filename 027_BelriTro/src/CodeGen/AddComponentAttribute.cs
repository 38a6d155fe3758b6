/// <summary>
/// Components added together with the component it marks.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Struct)]
public sealed class AddComponentAttribute : System.Attribute
{
	public readonly System.Type[] Types;

	public AddComponentAttribute(params System.Type[] types)
	{
		Types = types;
	}
}
