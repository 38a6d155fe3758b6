/// <summary>
/// How a tween's progress follows its time; Linear, the zero value, is the default.
/// </summary>
public enum EaseType
{
    Linear
}
