using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// The model of a radio button: the choice it selects (Group) and the selected choice of that
    /// choice's set (Selection).
    /// </summary>
    public class DynamicRadioButtonModel : ModelBase
    {
        [SerializeField]
        private DynamicRadioButtonGroupModel group;

        public DynamicRadioButtonGroupModel Group
        {
            get => group;
            set
            {
                group = value;
                NotifyChanged();
            }
        }

        public DynamicRadioButtonGroupModel Selection => group != null ? group.Selection : null;

        /// <summary>
        /// Tells this button's controllers that its choice or selection changed.
        /// </summary>
        public void NotifyModelChanged()
        {
            NotifyChanged();
        }
    }
}
