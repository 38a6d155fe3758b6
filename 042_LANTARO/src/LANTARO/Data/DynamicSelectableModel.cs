using System;
using System.Collections.Generic;
using LANTARO.Theme;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// The model of an element the user picks a value with; Object is its data, SelectedObject the
    /// picked entry, if it is another object. An element with a list (a dropdown) opens it with
    /// IsActive: its rows are built under content from the runtime service's pool.
    /// </summary>
    public abstract class DynamicSelectableModel<T> : DynamicUIElementModel<T> where T : SelectableItem
    {
        [SerializeField]
        protected RectTransform content;

        [SerializeField]
        protected RectTransform viewport;

        [SerializeField]
        private ToggleTheme toggleTheme;

        private bool isActive;

        /// <summary>
        /// Changes to the rows that wait for the layout: run at the end of the frame they were
        /// made in.
        /// </summary>
        protected readonly List<Action> currentOptions = new List<Action>();

        /// <summary>
        /// The rows built for the open list.
        /// </summary>
        protected readonly List<GameObject> instances = new List<GameObject>();

        public T Object => Element;

        public T SelectedObject { get; set; }

        /// <summary>
        /// Turns an object into its display text; null uses ToString.
        /// </summary>
        public Func<T, string> StringFunction { get; set; }

        /// <summary>
        /// Pools the rows of the list.
        /// </summary>
        public RuntimeService RuntimeService { get; set; } = new RuntimeService();

        /// <summary>
        /// The theme of the rows, whose font they take.
        /// </summary>
        public ToggleTheme ToggleTheme => toggleTheme;

        public Action OnItemSelected { get; set; }

        public Action OnItemDeselected { get; set; }

        /// <summary>
        /// True from the opening of the list until its rows are built.
        /// </summary>
        public bool Animating { get; private set; }

        /// <summary>
        /// Whether the list is open. Opening builds its rows; closing takes them away.
        /// </summary>
        public bool IsActive
        {
            get => isActive;
            set
            {
                isActive = value;
                foreach (GameObject instance in instances)
                {
                    UnityEngine.Object.Destroy(instance);
                }
                instances.Clear();
                currentOptions.Clear();
                if (isActive)
                {
                    Animating = true;
                    OnHideCompleted();
                }
                ForceRefresh();
            }
        }

        /// <summary>
        /// The list has opened: the rows are built, and the opening is over.
        /// </summary>
        protected virtual void OnHideCompleted()
        {
            Animating = false;
        }

        /// <summary>
        /// What the subclasses that build a view (DynamicSliderModel) override; nothing here.
        /// </summary>
        protected virtual BrowserSnapshot CreateDescriptor() => null;

        private void LateUpdate()
        {
            foreach (Action option in currentOptions)
            {
                option();
            }
            currentOptions.Clear();
        }
    }
}
