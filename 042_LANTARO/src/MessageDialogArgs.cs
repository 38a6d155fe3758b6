/*
 * Message dialog settings: title, button label, confirm callback and a cancellable flag.
 */
using System;

public class MessageDialogArgs : DialogData
{
    public bool IsCancellable { get; set; }

    public string Title { get; set; }

    public Action OnConfirm { get; set; }

    public string ButtonText { get; set; }
}
