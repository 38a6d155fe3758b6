/// <summary>
/// A badge of a player's identity (RecNetIdentity flags); the code names no value of it.
/// </summary>
public enum IdentityFlag
{
}
