using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// A piece that spawns one card per item of its list model (an IListModel's count) with its
    /// PrefabSpawner, binding each card as it comes, and clears them when the list changes.
    /// </summary>
    public abstract class PrefabSpawnerControllerImpl<T> : ControllerImplementation<T> where T : class, IViewComponent
    {
        [SerializeField]
        protected PrefabSpawner spawner;

        /// <summary>
        /// The cards follow the list, so the piece hears its changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents => true;

        protected abstract GameObject CardPrefab { get; }

        /// <summary>
        /// The model the cards are bound from: the piece's list model.
        /// </summary>
        protected ModelBase ItemModel => Model as ModelBase;

        /// <summary>
        /// While a card is bound, the host its card controller provider routes to; null when it has
        /// none.
        /// </summary>
        protected IDialogHost2 SpawnHost { get; private set; }

        protected abstract void BindCard(GameObject cardObject, int index);

        protected virtual void OnCardsCleared()
        {
        }

        protected virtual void OnListChanged()
        {
        }

        protected override void Configure()
        {
            ClearCards();
            int count = Model is IListModel list ? list.Count : 0;
            if (count == 0)
            {
                return;
            }
            spawner.ClearAndSpawnForCount(CardPrefab, count);
            for (int i = 0; i < spawner.Instances.Count; i++)
            {
                GameObject card = spawner.Instances[i];
                ICardControllerProvider provider = card.GetComponentInChildren<ICardControllerProvider>(true);
                SpawnHost = provider?.GetToCardController();
                BindCard(card, i);
            }
            SpawnHost = null;
            OnListChanged();
        }

        protected override void OnDispose()
        {
            ClearCards();
        }

        private void ClearCards()
        {
            if (spawner.Instances.Count > 0)
            {
                spawner.Clear();
                OnCardsCleared();
            }
        }
    }
}
