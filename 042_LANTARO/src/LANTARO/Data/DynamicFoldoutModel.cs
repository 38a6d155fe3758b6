/*
 * Wraps a FoldoutItem as a panel model, reading its fields as null, false or the default style
 * while no element is bound; Toggle writes the open state back to the item, tells its OnToggled
 * callback, then forces a refresh.
 */
namespace LANTARO.Data
{
    public class DynamicFoldoutModel : DynamicPanelModel<FoldoutItem>
    {
        public string Title7 => Element?.Title2;
        public  string Subtitle3 => Element?.Subtitle;
        public Foldout.IndicatorType Style => Element?.Style ?? default;
        public UnityEngine.Sprite Icon => Element?.Icon;
        public bool IsOpen3
        {
            // With no element bound, the foldout reads as closed, and setting the value is
            // ignored.
            get => Element != null && Element.IsOpen;
            set
            {
                if (Element != null)
                {
                    Element.IsOpen = value;
                }
            }
        }
        public SelectionMode? OptionalSelection => Element?.OptionalSelection;
        public OptionKey? OptionalLevel { get; }
        /// <summary>
        /// Opens or closes the foldout, unless its data's CanOpen refuses the opening; the data's
        /// OnToggled hears the new state.
        /// </summary>
        public void Toggle(bool isOpen)
        {
            // Closing is never refused by CanOpen; only an opening is checked. A missing element
            // makes the whole call a no-op, so no callback or refresh runs.
            if (Element == null || (isOpen && Element.CanOpen != null && !Element.CanOpen()))
            {
                return;
            }
            IsOpen3 = isOpen;
            Element.OnToggled?.Invoke(isOpen);
            ForceRefresh();
        }
    }
}
