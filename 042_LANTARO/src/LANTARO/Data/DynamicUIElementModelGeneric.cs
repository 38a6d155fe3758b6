using System;
using UnityEngine;

namespace LANTARO.Data
{
    public class DynamicIconModel : DynamicUIElementModel<IconEntry>, ITextElement, IDynamicElement, IDialogHost, IChoiceGroup, ILayoutElement2
    {
        public UnityEngine.Sprite Icon { get; }
        public FontStyleOption? OptionalValue { get; }
        public FontAsset Category { get; }

        private GameObject GetPrefab()
        {
            return null;
        }
    }
    [Serializable]
    public abstract class TabsHideableControllerImpl<T> : HideableControllerImpl<TabsModel<T>>
        where T : System.Enum
    {
        /// <summary>
        /// The tab that this element stands for, assigned in the inspector.
        /// </summary>
        [UnityEngine.SerializeField] private T thisTab;

        /// <summary>
        /// Returning false stops refreshes while the tab is inactive or hidden.
        /// </summary>
        public override bool RefreshWhileInactiveOrHidden => false;

        #region Overrides of HideableControllerImpl<TabsModel<T>>

        protected override void Configure()
        {
        }

        #endregion

        public void ApplyTabSelection()
        {
        }
    }
    public class CalloutDialogTarget : MonoBehaviour
    {
        [SerializeField]
        public CanvasPositioner.CanvasPositionerPlacement Placement;

        [SerializeField] [RequiredReference] private UnityEngine.RectTransform targetTransform;

        /// <summary>
        /// Returns the serialized field directly, with no lookup.
        /// </summary>
        public RectTransform Target
        {
            get { return targetTransform; }
        }
    }
}
