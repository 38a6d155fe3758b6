/// <summary>
/// Two pop-up variants: Default has value zero and MirroUIPopUp has value one.
/// </summary>
public enum PopUpVariant
{
	Default,
	MirroUIPopUp
}
