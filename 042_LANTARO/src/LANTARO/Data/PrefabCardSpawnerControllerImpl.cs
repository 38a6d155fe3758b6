/*
 * Spawns cards from one default prefab and binds each card through a typed BindCard overload that
 * subclasses implement. The base's clear and list-change hooks are left empty.
 */
using UnityEngine;

namespace LANTARO.Data
{
    public abstract class PrefabCardSpawnerControllerImpl<TListModel, TFromModel, TToCardControllerProvider> : PrefabSpawnerControllerImpl<TListModel> where TListModel : ModelBase where TFromModel : ModelBase where TToCardControllerProvider : ControllerBase, IViewHandle, ICardControllerProvider
    {
        [SerializeField]
        private GameObject defaultCardPrefab;

        protected abstract void BindCard(GameObject cardObject, int index, TFromModel model, IDialogHost2 host);

        protected override GameObject CardPrefab => defaultCardPrefab;

        protected override void OnCardsCleared()
        {
        }

        protected override void OnListChanged()
        {
        }

        /// <summary>
        /// Sealed, so subclasses bind only through the typed overload.
        /// </summary>
        protected sealed override void BindCard(GameObject cardObject, int index)
        {
            // Both the item model and the spawn host must match the expected types. Otherwise the
            // card is left unbound and an error is logged rather than an exception thrown.
            if (ItemModel is TFromModel model && SpawnHost is IDialogHost2 host)
            {
                BindCard(cardObject, index, model, host);
            }
            else
            {
                Debug.LogError(GetType().FormatExceptionMessage($"Could not make Card array because the configuration for ModelType {typeof(TFromModel)} and {typeof(TListModel)} is invalid."));
            }
        }
    }
}
