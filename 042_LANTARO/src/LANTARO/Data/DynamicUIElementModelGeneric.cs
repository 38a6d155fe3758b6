using System;
using UnityEngine;

namespace LANTARO.Data
{
    public class DynamicIconModel : DynamicUIElementModel<IconEntry>, ITextElement, IDynamicElement, IDialogHost, IChoiceGroup, ILayoutElement2
    {
        public UnityEngine.Sprite Icon => Element?.Icon;
        public FontStyleOption? OptionalValue => Element?.OptionalValue;
        public FontAsset Category { get; }

        /// <summary>
        /// Which theme sprite the icon shows, if any; set on the prefab.
        /// </summary>
        [SerializeField]
        private SpriteType type;

        public SpriteType Type => type;

        private GameObject GetPrefab()
        {
            return DynamicUIConfig.Instance != null ? DynamicUIConfig.Instance.GetPrefab(GetType()) : null;
        }

        /// <summary>
        /// The sprite an icon takes from the theme: its own (Default), or a UGC category's button
        /// or header background.
        /// </summary>
        public enum SpriteType
        {
            Default,
            UGCCategoryButton,
            UGCCategoryHeader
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
            ApplyTabSelection();
        }

        #endregion

        /// <summary>
        /// Shows the element only while its tab is the model's current page.
        /// </summary>
        public void ApplyTabSelection()
        {
            SetVisible(Model != null && Equals(Model.CurrentPage, thisTab));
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
