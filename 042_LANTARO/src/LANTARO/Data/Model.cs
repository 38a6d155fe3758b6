namespace LANTARO.Data
{
    /// <summary>
    /// A model whose state is a value of T; the screen and list models build on it.
    /// </summary>
    public abstract class Model<T> : ModelBase
    {
    }
}
