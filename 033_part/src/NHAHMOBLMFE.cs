/// <summary>
/// An empty generic interface over T, marked with PPDINNBPCDB, with no members.
/// </summary>
[PPDINNBPCDB]
public interface NHAHMOBLMFE<T>
{
}
