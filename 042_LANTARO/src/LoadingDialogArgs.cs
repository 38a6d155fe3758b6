/// <summary>
/// Loading-dialog arguments that add nothing to DialogData; LoadingDialogModel requires this type.
/// </summary>
public class LoadingDialogArgs : DialogData
{
}
