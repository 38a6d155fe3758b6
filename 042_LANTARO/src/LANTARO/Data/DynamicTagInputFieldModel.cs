namespace LANTARO.Data
{
    /// <summary>
    /// The model of an input field whose text is a list of tags.
    /// </summary>
    public class DynamicTagInputFieldModel : DynamicTextInputFieldModel
    {
    }
}
