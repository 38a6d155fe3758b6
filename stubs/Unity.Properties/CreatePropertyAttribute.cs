// Stand-in for Unity.Properties (027 imports the namespace): CreatePropertyAttribute, no behaviour.
namespace Unity.Properties
{
	[System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Property)]
	public sealed class CreatePropertyAttribute : System.Attribute
	{
	}
}
