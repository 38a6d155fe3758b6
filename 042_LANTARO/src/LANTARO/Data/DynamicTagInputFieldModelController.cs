/*
 * Mirrors a tag input field model. Configure pushes the model's current value and placeholder into
 * the field once per model version, and OnTextChanged sends user edits back through Model.Change.
 */
namespace LANTARO.Data
{
    public class DynamicTagInputFieldModelController : ModelController<DynamicTagInputFieldModel>
    {
        [System.Serializable]
        private class ConfigureImpl : TagInputFieldControllerImpl<DynamicTagInputFieldModel>
        {
            [System.NonSerialized]
            private uint lastRefreshVersion;

            /// <summary>
            /// Shows the model's tags and placeholder when its version changed.
            /// </summary>
            protected override void Configure()
            {
                // A model still at Version 0 equals the default field and is not shown until its
                // version changes.
                if (Model == null || Model.Version == lastRefreshVersion)
                {
                    return;
                }
                lastRefreshVersion = Model.Version;
                SetText(Model.Object?.CurrentValue);
                SetPlaceholder(Model.Placeholder);
            }

            protected override void OnTextChanged(string text)
            {
                // Edits made while no model is bound are dropped.
                Model?.Change(text);
            }
        }
    }
}
