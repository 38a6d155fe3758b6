/// <summary>
/// Callbacks that receive item indices as items enter or leave the screen, plus a Wants flag for
/// each event.
/// </summary>
public interface IItemScreenListener
{
    bool WantsItemEntered { get; }

    bool WantsItemLeft { get; }

    void ItemEnteredScreen(int itemIndex);

    void ItemLeftScreen(int itemIndex);
}
