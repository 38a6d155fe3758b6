namespace LANTARO.Data
{
    /// <summary>
    /// Base for pieces that fill a tag input field.
    /// </summary>
    public abstract class TagInputFieldControllerImpl<T> : InputFieldControllerImpl<T> where T : class, IViewComponent
    {
    }
}
