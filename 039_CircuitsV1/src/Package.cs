/// <summary>
/// The group of circuit nodes that a node number is counted within.
/// </summary>
public class Package
{
}
