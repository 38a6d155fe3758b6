namespace LANTARO.Data
{
    public class DynamicFoldoutModel : DynamicPanelModel<FoldoutItem>
    {
        public string Title7 { get; }
        public  string Subtitle3 { get; }
        public Foldout.IndicatorType Style { get; }
        public UnityEngine.Sprite Icon { get; }
        /// <summary>
        /// This is the only property with a setter, so the open state can change after
        /// construction.
        /// </summary>
        public bool IsOpen3 { get; set; }
        /// <summary>
        /// Null means no selection mode is set.
        /// </summary>
        public SelectionMode? OptionalSelection { get; }
        public OptionKey? OptionalLevel { get; }
        public void Toggle(bool isOpen)
        {
        }
    }
}
