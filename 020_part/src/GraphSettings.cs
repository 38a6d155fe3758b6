/// <summary>
/// Settings a new graph is initialized with (IGraphMigrator.InitializeNewGraph).
/// </summary>
public class GraphSettings
{
}
