/// <summary>
/// Supplies the card controller, typed as IDialogHost2, when asked for it.
/// </summary>
public interface ICardControllerProvider
{
    IDialogHost2 GetToCardController();
}
