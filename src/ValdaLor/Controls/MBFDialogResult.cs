namespace ValdaLor.Controls
{
    // The result and option enums of MessageBoxFa. Names and numbers follow the
    // System.Windows.Forms DialogResult and MessageBoxButtons enums. The icons keep a value of
    // their own each, because MessageBoxFa gives each one its own image and sound.

    /// <summary>
    /// The button the user pressed in MessageBoxFa; None when the box was closed without one.
    /// </summary>
    public enum MBFDialogResult
    {
        None,
        OK,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No
    }

    public enum MessageBoxFaButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    public enum MessageBoxFaIcon
    {
        None,
        Hand,
        Question,
        Exclamation,
        Asterisk,
        Stop,
        Error,
        Warning,
        Information
    }

    /// <summary>
    /// Which button of the row takes the focus when the box opens.
    /// </summary>
    public enum MessageBoxFaDefaultButton
    {
        Button1,
        Button2,
        Button3
    }
}
