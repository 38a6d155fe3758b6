/// <summary>
/// Options of a graph's pre-initialization migration.
/// </summary>
public class MigrationOptions
{
}
