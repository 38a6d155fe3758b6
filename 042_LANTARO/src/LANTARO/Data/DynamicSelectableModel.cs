using System;

namespace LANTARO.Data
{
    /// <summary>
    /// The model of an element the user picks a value with; Object is its data, SelectedObject the
    /// picked entry, if it is another object.
    /// </summary>
    public abstract class DynamicSelectableModel<T> : DynamicUIElementModel<T> where T : SelectableItem
    {
        public T Object => Element;

        public T SelectedObject { get; set; }

        /// <summary>
        /// Turns an object into its display text; null uses ToString.
        /// </summary>
        public Func<T, string> StringFunction { get; set; }

        /// <summary>
        /// Builds the element's view from its prefab and binds this model to it.
        /// </summary>
        protected abstract BrowserSnapshot CreateDescriptor();
    }
}
