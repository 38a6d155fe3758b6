/*
 * Toggle model over CheckboxSpriteData that exposes its icon, or null when there is no element.
 */
using LANTARO.Data;
using UnityEngine;

namespace LANTARO.Models.Dynamic
{
    public class DynamicCheckboxWithSpriteModel : DynamicToggleModel<global::CheckboxSpriteData>
    {
        public Sprite Icon => Element?.Icon;
    }
}
