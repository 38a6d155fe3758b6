/*
 * Infinite scroll list piece for card items that routes binding and recycling to typed abstract
 * overloads. For each card it finds a provider component of the given type on the card or its
 * children and asks it for a dialog host. It then passes the card, the list model cast to
 * TFromModel and that host to the subclass. Binding logs an error when either is missing.
 */
namespace LANTARO.Data
{
using LANTARO.Core;
using UnityEngine;

public abstract class InfiniteListCardSpawnerControllerImpl<TListModel, TFromModel, TToCardControllerProvider, TModelItem> : InfiniteScrollListControllerImpl<TListModel, CardModel, TModelItem>
    where TListModel : ModelBase, IPageRepository
    where TFromModel : ModelBase
    where TToCardControllerProvider : ControllerBase, ICardControllerProvider
{
    private GameObject defaultCardPrefab;
    protected override GameObject EmptyPlaceholder => null;
    protected override void OnInitialize()
    {
    }
    protected sealed override void BindItem2(GameObject cardInstance, int cardIndex)
    {
        // Binds only when the list model is a TFromModel and the card has a controller provider.
        IDialogHost2 context = GetContext(cardInstance);
        if (Model is TFromModel model && context != null)
        {
            BindItem2(cardInstance, cardIndex, model, context);
        }
        else
        {
            Debug.LogError(GetType().FormatExceptionMessage($"Could not bind card {cardIndex} because the configuration for ModelType {typeof(TFromModel)} and {typeof(TListModel)} is invalid."));
        }
    }
    protected abstract void BindItem2(GameObject cardInstance, int cardIndex, TFromModel model, IDialogHost2 context);
    protected sealed override void RecycleItem(GameObject cardInstance)
    {
        IDialogHost2 context = GetContext(cardInstance);
        // Unlike binding, a recycle that cannot find the model or host is skipped without logging.
        if (Model is TFromModel model && context != null)
        {
            RecycleItem(cardInstance, model, context);
        }
    }
    protected abstract void RecycleItem(GameObject cardInstance, TFromModel model, IDialogHost2 context);

    /// <summary>
    /// The host the card's controller provider routes to; null when the card has no provider.
    /// </summary>
    private static IDialogHost2 GetContext(GameObject cardInstance)
    {
        // Inactive children are searched too, and the first provider found is used.
        TToCardControllerProvider provider = cardInstance.GetComponentInChildren<TToCardControllerProvider>(true);
        return provider != null ? provider.GetToCardController() : null;
    }
}
}
