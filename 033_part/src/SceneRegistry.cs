/// <summary>
/// The scene objects a room manager keeps.
/// </summary>
public class SceneRegistry
{
}
