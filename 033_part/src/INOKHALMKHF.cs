/// <summary>
/// An empty interface marked with PPDINNBPCDB; it declares no members.
/// </summary>
[PPDINNBPCDB]
public interface INOKHALMKHF
{
}
