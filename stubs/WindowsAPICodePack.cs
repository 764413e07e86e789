// stubs/: Microsoft.WindowsAPICodePack の代用品 (stand-in)。
// 本物のパッケージはこの環境のどのレジストリにも無いため、CyroNix が呼ぶメンバーだけを
// .NET Framework の Windows Forms FolderBrowserDialog に渡して実装している (フォルダー選択のみ)。
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult { Ok, Cancel }

    public class CommonOpenFileDialog : IDisposable
    {
        private FolderBrowserDialog m_cDialog = new FolderBrowserDialog();

        public string Title { get; set; }
        public string InitialDirectory { get; set; }
        /// <summary>
        /// Ignored here: this stub always picks folders, unlike the library.
        /// </summary>
        public bool IsFolderPicker { get; set; }    // 呼び出し側は常に true (フォルダー選択)
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            m_cDialog.Description = Title;
            m_cDialog.SelectedPath = InitialDirectory ?? "";
            if (m_cDialog.ShowDialog() != DialogResult.OK) { return CommonFileDialogResult.Cancel; }
            FileName = m_cDialog.SelectedPath;
            return CommonFileDialogResult.Ok;
        }

        public void Dispose() { m_cDialog.Dispose(); }
    }
}
