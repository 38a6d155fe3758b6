namespace LANTARO.Data
{
using UnityEngine;

/// <summary>
/// Items are bound as CardModel; the list model must both be a ModelBase and page through
/// IPageRepository.
/// </summary>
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
    /// <summary>
    /// Sealed, so subclasses implement the overload that also receives the source model and dialog
    /// host.
    /// </summary>
    protected sealed override void BindItem2(GameObject cardInstance, int cardIndex)
    {
    }
    protected abstract void BindItem2(GameObject cardInstance, int cardIndex, TFromModel model, IDialogHost2 context);
    /// <summary>
    /// Same split as binding: the sealed override leaves cleanup to the typed overload.
    /// </summary>
    protected sealed override void RecycleItem(GameObject cardInstance)
    {
    }
    protected abstract void RecycleItem(GameObject cardInstance, TFromModel model, IDialogHost2 context);
}
}
