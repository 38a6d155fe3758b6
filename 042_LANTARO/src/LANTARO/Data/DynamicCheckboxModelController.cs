/*
 * Controller for dynamic checkbox models whose nested text piece copies the model's label into its
 * text, or null without a model.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BelriTro.Core.Pools;

namespace LANTARO.Data
{
    public class DynamicCheckboxModelController : ModelController<DynamicCheckboxModel>
    {
        [Serializable]
        class LabelTextImpl : TextControllerImpl<DynamicCheckboxModel>
        {
            protected override void Configure()
            {
                label.text = Model?.Label;
            }
        }
    }
}
