using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace LANTARO.Data
{
    /// <summary>
    /// One choice of a radio set: a panel with its label (Text), chosen by a radio button. The
    /// choices of a set are the groups beside it under one parent; their data says which one is
    /// selected (ValueGetter) and hears a selection (OnValueChanged).
    /// </summary>
    public class DynamicRadioButtonGroupModel : DynamicPanelModel<SimplePanelModel>
    {
        public string Text => Element?.Label;

        public bool IsSelected => Element?.ValueGetter != null && Element.ValueGetter();

        /// <summary>
        /// Raised after the controllers of this group heard a change.
        /// </summary>
        public event UnityAction OnModelChanged
        {
            add => Footer.AddListener(value);
            remove => Footer.RemoveListener(value);
        }

        /// <summary>
        /// The selected choice of this set: the first when the data names none, as a radio set
        /// always has one.
        /// </summary>
        public DynamicRadioButtonGroupModel Selection
        {
            get
            {
                DynamicRadioButtonGroupModel first = null;
                foreach (DynamicRadioButtonGroupModel group in Set)
                {
                    if (group.IsSelected)
                    {
                        return group;
                    }
                    first ??= group;
                }
                return first;
            }
        }

        /// <summary>
        /// Makes this choice the selection and refreshes every choice of the set.
        /// </summary>
        public void Select()
        {
            Element?.OnValueChanged?.Invoke(true);
            foreach (DynamicRadioButtonGroupModel group in Set)
            {
                group.ForceRefresh();
            }
        }

        private IEnumerable<DynamicRadioButtonGroupModel> Set
        {
            get
            {
                if (transform.parent == null)
                {
                    yield return this;
                    yield break;
                }
                foreach (Transform sibling in transform.parent)
                {
                    DynamicRadioButtonGroupModel group = sibling.GetComponent<DynamicRadioButtonGroupModel>();
                    if (group != null)
                    {
                        yield return group;
                    }
                }
            }
        }
    }
}
