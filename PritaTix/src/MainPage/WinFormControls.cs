using System.IO;
using System.Windows.Forms;

namespace MainPage
{
    /// <summary>
    /// Windows Forms dialogs used by the WPF windows.
    /// </summary>
    static class WinFormControls
    {
        /// <summary>
        /// Asks for a file: with MacroFile true a program to link a profile to (its process name
        /// is [2]), else any file for a button to launch. [0] the full path, [1] the file name,
        /// [2] the file name without extension; "" in each on cancel.
        /// </summary>
        internal static string[] SelectLinkFile(bool MacroFile)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.Filter = MacroFile ? "Programs (*.exe)|*.exe" : "Programs (*.exe)|*.exe|All files (*.*)|*.*";
            if (Dialog.ShowDialog() != DialogResult.OK)
                return new string[] { "", "", "" };
            return new string[] { Dialog.FileName, Path.GetFileName(Dialog.FileName), Path.GetFileNameWithoutExtension(Dialog.FileName) };
        }
    }
}
