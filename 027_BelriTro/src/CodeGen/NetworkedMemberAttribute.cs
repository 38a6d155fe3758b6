/// <summary>
/// Field the code generator sends over the network.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public class NetworkedMemberAttribute : System.Attribute
{
}
