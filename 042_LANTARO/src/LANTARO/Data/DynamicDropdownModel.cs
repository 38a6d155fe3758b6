/*
 * Drives a dropdown whose Object is a SelectableModel. Caption and Description turn the model, or
 * the selected object, into text through StringFunction, falling back to ToString. After hiding
 * finishes, OnHideCompleted builds one pooled toggle per item and labels it. It wires each
 * toggle's select and deselect events so that they write CurrentValue back to the model and raise
 * OnItemSelected or OnItemDeselected. Click flips IsActive unless an animation is running.
 */
using System;
using UnityEngine.UI;
using LANTARO.Theme;
using TMPro;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LANTARO.Data
{
    /// <summary>
    /// A model for a dropdown.
    /// Object: The content to interact with and build the toggles from.
    /// Selected: The currently selected object.
    /// </summary>
    public class DynamicDropdownModel : DynamicSelectableModel<SelectableModel>
    {
        /// <summary>
        /// Template copied once per rebuild; the configured copy, not this prefab, is what the pool
        /// instantiates.
        /// </summary>
        [SerializeField] private GameObject togglePrefab;

        #region Fields
        private PickerDialog pickerDialog;
        private ActionHandle actionHandle;
        #endregion
        #region Public Properties
        public string Caption
        {
            get
            {
                if (Object != null)
                    return StringFunction == null ? Object.ToString() : StringFunction(Object);
                else return null;
            }
        }

        public string Description
        {
            get
            {
                // Prefers the selected object, so the text shows the current choice; with nothing
                // selected it describes the whole model.
                var obj = SelectedObject != null ? SelectedObject : Object;
                if (obj != null)
                    return StringFunction == null ? obj.ToString() : StringFunction(obj);
                else return null;
            }
        }
        /// <summary>
        /// These pass-throughs are null while no model is set, because of the null-conditional
        /// access.
        /// </summary>
        public SelectionMode? SelectedValue => Object?.SelectedValue;
        public ItemState? SelectedOption => Object?.SelectedOption;
        public FontStyles? LabelStyle => Object?.LabelStyle;
        private ActionHandle CurrentHandle => actionHandle;

        #endregion
        #region Methods
        protected override void OnHideCompleted()
        {
            // Without a runtime service there is no pool, so no toggles are built and the base
            // completion step is skipped as well.
            if (RuntimeService == null)
            {
                return;
            }
            var items = Object.Items;
            // The pool clones this configured copy, so every pooled toggle inherits
            // ScalePerLongest turned off.
            var togglePrefabClone = UnityEngine.Object.Instantiate(togglePrefab, content);
            togglePrefabClone.GetOrAddComponent<ScaleShifter>().ScalePerLongest = false;
            // Acquiring an instance activates it and parents it under content; releasing one
            // deactivates it and moves it to viewport.
            RuntimeService.CreatePool(
                () => UnityEngine.Object.Instantiate(togglePrefabClone, content),
                instance => { instance.SetActiveOptimized(true); instance.transform.SetParent(content); },
                instance => { instance.SetActiveOptimized(false); instance.transform.SetParent(viewport); },
                () => {});

            for (int i = 0; i < items.Count; i++)
            {
                var instance = RuntimeService.Acquire();
                var textMeshProUGUI = instance.transform.Find("Label").GetComponent<TextMeshProUGUI>();
                var selectable = instance.GetComponentInChildren<Selectable>();
                var rectTransform = (RectTransform)instance.transform;
                // Layout is deferred into currentOptions. The right edge is pulled in by the row
                // height, so a 30-unit tall row ends 30 units short of the right side, and
                // keyboard navigation is turned off.
                currentOptions.Add(() =>
                {
                    rectTransform.offsetMax = new Vector2(-(int)rectTransform.rect.height, 0);
                    selectable.navigation = new UnityEngine.UI.Navigation {mode = UnityEngine.UI.Navigation.Mode.None};
                });
                textMeshProUGUI.font = ToggleTheme != null ? ToggleTheme.Font : null;
                // Delegate items are invoked for their label, so an item can compute its text when
                // the list is built; other items use ToString.
                textMeshProUGUI.text= items[i] is Delegate del ? del.DynamicInvoke().ToString() : items[i].ToString();
                // Captured per iteration so that each listener keeps its own item.
                var item = items[i];
                instances.Add(instance);
                selectable.onDeselect.AddListenerOneTime(data =>
                {
                    // Reports only when the toggle is visible and still equals the model's current
                    // value. Leaving an old choice after a new one was picked therefore stays
                    // silent.
                    if (instance.activeInHierarchy && null != OnItemDeselected && Equals(Object.CurrentValue, item))
                    {
                        OnItemDeselected();
                    }
                });
                selectable.onSelect.AddListenerOneTime(data =>
                {
                    // Writes through SelectableModel.CurrentValue, which forwards the item to its
                    // ValueChanged callback.
                    Object.CurrentValue = item;
                    if (null != OnItemSelected)
                    {
                        OnItemSelected();
                    }
                });
            }
            // After every item is built, the template copy is handed to the runtime service's
            // Release.
            RuntimeService.Release(togglePrefabClone);
            base.OnHideCompleted();
        }

        public void Click()
        {
            // A click during an animation is ignored, so the open state cannot flip
            // mid-transition.
            if (Animating)
                return;
            IsActive = !IsActive;
        }
        #endregion
    }
}
