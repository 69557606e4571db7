using System.Windows.Forms;

/// <summary>
/// 提示框。
/// </summary>
internal static class PromptBox
{
    internal static DialogResult Show(IWin32Window owner, string text)
    {
        return MessageBox.Show(owner, text);
    }

    internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(owner, text, caption, buttons, icon);
    }
}
