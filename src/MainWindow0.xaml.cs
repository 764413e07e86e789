/*
 * Drives a launcher window docked to the lower-left corner of the screen's work area. The window
 * has a list of saved folders and ready drives, a search combo box under it, and a memo pane that
 * can be opened to the right. On each keystroke, typed text is completed against launcher
 * commands, folder short names and a most-recent-first run log, and the best prefix matches are
 * sorted to the top with a hint drawn after the typed text. Enter, Tab or a mouse pick leads into
 * xaml_TextBox_SearchCommand__UnionEnter, which opens a folder, file, URL or registered command,
 * records it with addLog and hides the window through deactiveWindow0. activeWindow0 has to run to
 * bring the window back, because it refreshes the drive rows, redoes the layout and resets the
 * search box; the folder, command and log data are shared through clsDataMgr and saved with
 * saveSaveData after changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using kLib;
using System.Runtime.InteropServices;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Threading;

namespace CyroNix
{
    /// <summary>
    /// MainWindow0.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow0 : Window
    {
        /// <summary>
        /// Same field order as the Win32 RECT that SystemParametersInfo fills; only Bottom is read
        /// here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        /// <summary>
        /// Counts consecutive error messages; its low bit picks one of two alternating error
        /// colours, and any normal message resets it to 0.
        /// </summary>
        private int     m_s32ErrorCnt;
        /// <summary>
        /// Work-area height used to cap the folder list and the log drop-down and to place the
        /// window; it is first taken from WPF and later replaced by the work area's bottom edge in
        /// updateResize_Position.
        /// </summary>
        private double  m_f64WorkAreaHeight;
        /// <summary>
        /// Window width while the memo is open; resizeWidth and the f64OpenMemoWidth_calc setter
        /// both keep it at 900 or more.
        /// </summary>
        private Double  m_f64OpenMemoWidth_calc = 900;
        private const Double    of64SpaceY = 5;
        /// <summary>
        /// Height kept free below the work-area height when capping the folder list and the log
        /// drop-down.
        /// </summary>
        private const Double    of64HeightDiff = 100;
        /// <summary>
        /// Window width with the memo closed; it is also the x position where the memo pane starts,
        /// so memo sizes are derived from it.
        /// </summary>
        public const Double     of64MainWidth_def = 550;
        private const Double    of64MemoWidth_def = 350;
        /// <summary>
        /// Height computed by updateResize; xaml_Window_SizeChanged forces the window back to it,
        /// so a user resize can change only the width.
        /// </summary>
        private double  m_f64Height_calc;
        /// <summary>
        /// Set when a user resize changes the open-memo width; deactiveWindow0 saves because of it
        /// and then clears it.
        /// </summary>
        private bool m_bOpenMemoWidthChange;
        /// <summary>
        /// Memo pane state; it selects the window width in updateResize and resizeWidth and the
        /// branch taken by xaml_Button_Memo__OnClick.
        /// </summary>
        private bool m_bOpenMemo;

        private readonly string m_ocStr_folderMark = "📁";
        /// <summary>
        /// Drive rows start with this mark, and checkAutoStrage finds the rows to remove by testing
        /// for it at index 0.
        /// </summary>
        private readonly string m_ocStr_driveMark = "💻";

        /// <summary>
        /// Log entries in the drop-down are coloured by kind: folder, launcher command or URL.
        /// </summary>
        private readonly SolidColorBrush m_ocLogBrush_folder = Brushes.DarkRed;
        private readonly SolidColorBrush m_ocLogBrush_launcher = Brushes.DodgerBlue;
        private readonly SolidColorBrush m_ocLogBrush_url = Brushes.Green;
        private readonly SolidColorBrush m_ocLogBrush_background = Brushes.WhiteSmoke;
        /// <summary>
        /// Marks combo items that are folder short names. Several methods compare Foreground
        /// against this exact instance by reference, so an item painted with a different brush of
        /// the same colour would not be recognised.
        /// </summary>
        private readonly SolidColorBrush m_ocBrush_lastRightFolderName = new SolidColorBrush(Color.FromRgb(255, 135, 75));
        private readonly SolidColorBrush m_ocBrush_lastRightFolderName_bg = new SolidColorBrush(Color.FromRgb(0, 0, 0));
        /// <summary>
        /// Foreground for the automatically added drive rows.
        /// </summary>
        private readonly SolidColorBrush m_ocBrush_autoStrageName = new SolidColorBrush(Color.FromRgb(170, 0, 85));
        /// <summary>
        /// When non-null, the next xaml_TextBox_SearchCommand__UnionEnter call stops and clears it,
        /// and ignores the call if less than 1000 ms have passed.
        /// </summary>
        private Stopwatch m_cStopwatch_enter;

        /// <summary>
        /// Editable TextBox inside the combo box template, looked up lazily by
        /// setComboBox_SearchCommand_Text and then cached.
        /// </summary>
        private TextBox m_rcTextBox_ComboBox_SearchCommand;

        private App m_rcApp = (App)Application.Current;
        private clsDataMgr m_rcDataMgr = clsDataMgr.RS();

        /// <summary>
        /// Run log, newest first, case-insensitively deduplicated by addLog and trimmed to
        /// m_s32MaxLogNum entries.
        /// </summary>
        private List<string> m_acStrAutoComplete_Log_List = new List<string>(50);
        private const int m_s32MaxLogNum = 50;

        /// <summary>
        /// Combo text recorded at the end of the previous key-up; an empty value lets Return on
        /// text that clskString.g_isZenkaku accepts refresh completion instead of running.
        /// </summary>
        string m_cStrZenkakuOld = "";
        /// <summary>
        /// Character from the last PreviewTextInput; a non-empty value tells the next key-up that
        /// completion already ran for that keystroke.
        /// </summary>
        string m_cEText_oldW = "";

        /// <summary>
        /// Match scores kept index-parallel to the combo items while the completion sort runs.
        /// </summary>
        List<int> m_as32AutoComplete_CommandMatchStringNum_List = new List<int>(70);

        /// <summary>
        /// One-shot timer created on the first Tab; each tick runs the Enter logic once and then
        /// stops.
        /// </summary>
        private DispatcherTimer m_cDispatcherTimer_sub;

        /// <summary>
        /// True between a left-button press on the combo box and the next key-up or the next
        /// handled selection change, so only mouse picks launch from SelectionChanged.
        /// </summary>
        bool m_bDropDownInMouse = false;

        // シングルトンのインスタンスと取得メソッド
        private static MainWindow0 tSingletonInstance = null;

        /// <summary>
        /// Builds the folder list from the shared data and shows the default message; the window is
        /// not sized or placed until updateResize_Position runs.
        /// </summary>
        public MainWindow0()
        {
            // Assigned before InitializeComponent, so RS already returns this window while the
            // XAML is loading.
            tSingletonInstance = this;
            InitializeComponent();

            // Only user-added folders are listed here; drive entries are appended later by
            // checkAutoStrage. Rows follow the data list order, and
            // xaml_ListBox_Folder__UnionSelected depends on that when it uses the list box
            // SelectedIndex as an index into the data list.
            foreach (clsTorvevoFolder_OneData tClsTorvevoFolder_OneData in m_rcDataMgr.acTorvevoFolder_OneData_List)
            {
                string  tStr;
                if (tClsTorvevoFolder_OneData.m_bAutoAdded) continue;
                tStr = m_ocStr_folderMark;
                TextBlock   tTextBlock = new TextBlock();
                tTextBlock.Background = tClsTorvevoFolder_OneData.m_cSolidColorBrush_ARGB;
                tTextBlock.Text = tStr + tClsTorvevoFolder_OneData.m_cStr_Folder;
                xaml_ListBox_Folder.Items.Add(tTextBlock);
            }

            // Initial value only; updateResize_Position overwrites it with the work area's bottom
            // edge.
            m_f64WorkAreaHeight = SystemParameters.WorkArea.Height;
            Activate();
            set_xaml_TextBlock_Message_Text();
        }

        /// <summary>
        /// Shows rcString, or the default title/keys/switch text when it is null. A normal call
        /// paints white and clears the error count. An error call alternates colours and plays the
        /// error sound unless bNoSound is set. The window's own Foreground changes along with the
        /// message.
        /// </summary>
        void set_xaml_TextBlock_Message_Text( string rcString = null, bool bErrorColor = false, bool bNoSound = false)
        {
            Brush   tBrush;
            if (false == bErrorColor)
            {
                tBrush = xaml_TextBlock_Message.Foreground = Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                m_s32ErrorCnt = 0;
            }
            else
            {
                // Post-increment tests the old count: the first error (0) is yellow-green, the
                // second (1) is black, the third (2) is yellow-green again, and so on until a
                // normal message resets the count.
                if (0 == (m_s32ErrorCnt++ & 1))
                {
                    tBrush = xaml_TextBlock_Message.Foreground = Foreground = new SolidColorBrush(Color.FromArgb(255, 212, 222, 021));
                }
                else
                {
                    tBrush = xaml_TextBlock_Message.Foreground = Foreground = new SolidColorBrush(Color.FromArgb(255, 000, 000, 000));
                }
                if (false == bNoSound)
                {
                    m_rcApp.playSound(m_rcApp.m_cSoundPlayer_Error);
                }
            }

            if (null == rcString)
            {
                xaml_TextBlock_Message.Text = App.g_ocTitle + "：「" + m_rcApp.cString_keys + "」" + clsLocalize.g_ocTexts_Main__switch.cStr;
            }
            else
            {
                xaml_TextBlock_Message.Text = rcString;
            }
        }
        /// <summary>
        /// Reads the current work area through Win32, then sizes the window and docks it to the
        /// bottom-left; layout must come before positioning because updatePosition uses the new
        /// Height.
        /// </summary>
        public void updateResize_Position()
        {
            var rc = new RECT();
            SystemParametersInfo(0x0030, 0, ref rc, 0);  // SPI_GETWORKAREA = 0x0030
            // The bottom edge is stored so that updatePosition, which sets Top to this value minus
            // Height, puts the window's lower edge on the work area's bottom.
            m_f64WorkAreaHeight = rc.Bottom;

            updateResize();
            updatePosition();
        }
        /// <summary>
        /// Stacks the controls from the top: folder list, then message/version/buttons, then the
        /// search box, then sets the window height to the total. The first list item must exist,
        /// because its rendered height is used for every row, and ActualHeight values are only
        /// meaningful once the window has been shown.
        /// </summary>
        private void updateResize()
        {
            Thickness   tThickness;

            double  tListBoxItem_ActualHeight = ((TextBlock)xaml_ListBox_Folder.Items[0]).ActualHeight;
            if (false == m_bOpenMemo)
            {
                Width = of64MainWidth_def;
            }
            else
            {
                Width = m_f64OpenMemoWidth_calc;
            }
            // Example: a row 16 high with 10 items gives (16 + 4.7) × 10 = 207.
            xaml_ListBox_Folder.Height = (tListBoxItem_ActualHeight + 4.7f) * xaml_ListBox_Folder.Items.Count;
            xaml_ListBox_Folder.Width = 540;
            // Caps the list so the window fits the screen; with a work area of 1040 the list is at
            // most 940 high, and the ListBox scrolls beyond that.
            if (m_f64WorkAreaHeight - of64HeightDiff < xaml_ListBox_Folder.Height)
            {
                xaml_ListBox_Folder.Height = m_f64WorkAreaHeight - of64HeightDiff;
            }
            double  tHeight = xaml_ListBox_Folder.Height;

            // The message and version text sit 5 below the list. Horizontally, the version text is
            // at 550 − 5 − 110 = 435, the settings button at 490 and the memo button at 515, all
            // measured from the closed-window width.
            tThickness = xaml_TextBlock_Message.Margin;
            tThickness.Top = tHeight + of64SpaceY;
            tThickness.Left = of64SpaceY;
            xaml_TextBlock_Message.Margin = tThickness;

            tThickness = xaml_TextBlock_Version.Margin;
            tThickness.Top = tHeight + of64SpaceY;
            tThickness.Left = of64MainWidth_def - of64SpaceY - 110;
            xaml_TextBlock_Version.Margin = tThickness;

            tThickness = xaml_Button_Setting.Margin;
            tThickness.Top = tHeight + of64SpaceY - 1;
            tThickness.Left = of64MainWidth_def - of64SpaceY - 110 + 55;
            xaml_Button_Setting.Margin = tThickness;

            tThickness = xaml_Button_Memo.Margin;
            tThickness.Top = tHeight + of64SpaceY - 1;
            tThickness.Left = of64MainWidth_def - of64SpaceY - 110 + 80;
            xaml_Button_Memo.Margin = tThickness;

            // Adds the rendered height of the version line, so the search box is placed below it;
            // the −15 that follows pulls the box up into that space.
            tHeight += xaml_TextBlock_Version.ActualHeight;

            tThickness = xaml_ComboBox_SearchCommand.Margin;
            tThickness.Top = tHeight - 15;
            tThickness.Left = of64SpaceY;
            xaml_ComboBox_SearchCommand.Margin = tThickness;

            tHeight += xaml_ComboBox_SearchCommand.ActualHeight;

            tThickness = xaml_TextBlock_SearchCommand_sub.Margin;
            // Keeps the hint text 3 below the combo box top so it lines up with the typed text.
            tThickness.Top = xaml_ComboBox_SearchCommand.Margin.Top + 3F;
            xaml_TextBlock_SearchCommand_sub.Margin = tThickness;

            if (true == m_bOpenMemo)
            {
                // Memo height follows the stacked height minus 35, so the memo ends level with the
                // search area.
                xaml_TextBox_Memo.Height = tHeight - 35;
            }
            // Stored so that xaml_Window_SizeChanged can undo any height change made by the user.
            m_f64Height_calc = Height = tHeight;

            resizeWidth();
        }
        /// <summary>
        /// Enforces minimum widths (550 closed, 900 open), records the open width, and sizes the
        /// memo pane from what is left of the window. Example: with the memo open at width 1000 the
        /// memo width is 1000 − 550 − 5 = 445, and the title's right margin is (1000 − 550) × 0.5 −
        /// 75 = 150.
        /// </summary>
        private void resizeWidth()
        {
            Thickness   tThickness;

            if (false == m_bOpenMemo)
            {
                if (Width < of64MainWidth_def)
                {
                    Width = of64MainWidth_def;
                }
            }
            else
            {
                if (Width < 900)
                {
                    Width = 900;
                }
                // Only the open state records the width, so closing the memo keeps the last open
                // width for the next time it opens.
                m_f64OpenMemoWidth_calc = Width;
            }
            double tSubWidth;
            tSubWidth = Width - of64MainWidth_def - of64SpaceY;
            // With the memo closed the difference is 550 − 550 − 5 = −5, so the memo width is left
            // unchanged instead of being set negative.
            if (0 < tSubWidth)
            {
                xaml_TextBox_Memo.Width = tSubWidth;
            }

            tThickness = xaml_TextBox_Memo_Title.Margin;
            tThickness.Right = (Width - of64MainWidth_def) * 0.5f - 75;
            xaml_TextBox_Memo_Title.Margin = tThickness;
        }
        /// <summary>
        /// Keeps the window height fixed at the computed value and re-applies the width rules; if
        /// the open-memo width changed, the flag makes deactiveWindow0 save it.
        /// </summary>
        private void xaml_Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Height = m_f64Height_calc;
            Double  tLast = m_f64OpenMemoWidth_calc;
            resizeWidth();
            if (tLast != m_f64OpenMemoWidth_calc)
            {
                m_bOpenMemoWidthChange = true;
            }
        }
        /// <summary>
        /// Switches to manual placement and docks the window to the left edge with its bottom on
        /// the work-area height.
        /// </summary>
        private void updatePosition()
        {
            WindowStartupLocation = WindowStartupLocation.Manual;
            Top = m_f64WorkAreaHeight - Height;
            Left = 0;
        }
        /// <summary>
        /// Keeps the automatically added drive entries, which are always the tail of the folder
        /// list, in line with the drives that are currently ready. Ready drives are walked in
        /// reverse and compared with the list from its end; any mismatch or leftover triggers a
        /// full rebuild. Example: list [user folder, X, Y] with drives X and Y ready matches Y then
        /// X and stops at the user folder, so nothing changes; if Y is unplugged, X is compared
        /// with Y and the tail is rebuilt.
        /// </summary>
        private void checkAutoStrage()
        {
            bool    tbChanged = false;
            int tLastDataNo = m_rcDataMgr.acTorvevoFolder_OneData_List.Count - 1;
            foreach (DriveInfo tDriveInfo in DriveInfo.GetDrives().Reverse())
            {
                if (false == tDriveInfo.IsReady) continue;
                string  tStr_DriveName;
                // Drive names go through the same clskString.g_copyFindChar conversion here and in
                // the rebuild below, so stored names compare equal.
                tStr_DriveName = clskString.g_copyFindChar(tDriveInfo.Name, '\\');
                // More ready drives than list entries, so a new drive has appeared.
                if (tLastDataNo < 0)
                {
                    tbChanged = true;
                    break;
                }
                clsTorvevoFolder_OneData    tClsTorvevoFolder_OneData = m_rcDataMgr.acTorvevoFolder_OneData_List[tLastDataNo--];
                if (false == tClsTorvevoFolder_OneData.m_bAutoAdded)
                {
                    tbChanged = true;
                    break;
                }
                if (tStr_DriveName != tClsTorvevoFolder_OneData.m_cStr_Folder)
                {
                    tbChanged = true;
                    break;
                }
            }
            // An auto-added entry is still left before the matched tail, which means a drive has
            // gone away.
            if (0 <= tLastDataNo && true == m_rcDataMgr.acTorvevoFolder_OneData_List[tLastDataNo].m_bAutoAdded)
            {
                tbChanged = true;   // 外されたドライブの項目が残っている
            }
            if (false == tbChanged)
            {
                return;
            }
            // Enumerable.Reverse buffers the list before yielding, so removing from the list
            // inside this loop does not break the enumeration.
            foreach (clsTorvevoFolder_OneData tClsTorvevoFolder_OneData in Enumerable.Reverse(m_rcDataMgr.acTorvevoFolder_OneData_List))
            {
                if (true == tClsTorvevoFolder_OneData.m_bAutoAdded)
                {
                    m_rcDataMgr.acTorvevoFolder_OneData_List.Remove(tClsTorvevoFolder_OneData);
                }
            }
            // The post-decrement keeps the index on the row that moved into the removed slot, so
            // adjacent drive rows are all visited.
            for (int s32ListBoxNo = 0; s32ListBoxNo < xaml_ListBox_Folder.Items.Count; s32ListBoxNo++)
            {
                TextBlock   tTextBlock = (TextBlock)xaml_ListBox_Folder.Items[s32ListBoxNo];
                if (0 == tTextBlock.Text.IndexOf(m_ocStr_driveMark))
                {
                    xaml_ListBox_Folder.Items.RemoveAt(s32ListBoxNo--);
                }
            }


            // Re-adds the drives in GetDrives order, so the reverse walk in the next check meets
            // them from the list's end in matching order.
            foreach (DriveInfo tDriveInfo in DriveInfo.GetDrives())
            {
                if(false == tDriveInfo.IsReady) continue;

                string  tStr_DriveName;
                tStr_DriveName = clskString.g_copyFindChar(tDriveInfo.Name, '\\');
                m_rcDataMgr.acTorvevoFolder_OneData_List.Add(new clsTorvevoFolder_OneData(tStr_DriveName, tDriveInfo.VolumeLabel, null, true));
            }
            // Appends one row per auto-added entry after the user rows, keeping list rows and data
            // entries at the same indices.
            foreach (clsTorvevoFolder_OneData tClsTorvevoFolder_OneData in m_rcDataMgr.acTorvevoFolder_OneData_List)
            {
                if (false == tClsTorvevoFolder_OneData.m_bAutoAdded) continue;

                TextBlock   tTextBlock = new TextBlock();
                tTextBlock.Foreground = m_ocBrush_autoStrageName;
                tTextBlock.Background = tClsTorvevoFolder_OneData.m_cSolidColorBrush_ARGB;
                tTextBlock.Text = m_ocStr_driveMark + tClsTorvevoFolder_OneData.m_cStr_VolumeLabel;
                xaml_ListBox_Folder.Items.Add(tTextBlock);
            }
        }

        // 表示処理
        public void activeWindow0( bool bChanged = false )
        {
            xaml_TextBlock_Version.Text = App.g_ocStrApli_VerVersion;
            checkAutoStrage();
            Show();
            Focus();
            updateResize_Position();
            // Message priority: changes saved, then a save error, then an empty command list as an
            // error, otherwise the default text.
            if ( bChanged )
            {
                set_xaml_TextBlock_Message_Text(App.g_ocTitle + clsLocalize.g_ocTexts_Main__changeSaved.cStr, true, true);
            }
            else if (m_rcDataMgr.bSaveDataError)
            {
                set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Main__saveError.cStr, true);
            }
            else if (0 == m_rcDataMgr.acTorvevoLauncher_OneData_List.Count)
            {
                set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Main__comNot.cStr, true);
            }
            else
            {
                set_xaml_TextBlock_Message_Text();
            }
            // Focus goes to the editable part of the combo box so typing lands in it directly.
            var rcTextBox = (TextBox)xaml_ComboBox_SearchCommand.Template.FindName("PART_EditableTextBox", xaml_ComboBox_SearchCommand);
            if (null!= rcTextBox)
            {
                rcTextBox.Focus();
            }
            Activate();
            WindowState = WindowState.Normal;

            clear_xaml_ComboBox_SearchCommand_Text();
            xaml_ComboBox_SearchCommand.Focus();
            // SettingWindow1.RS() is only checked for non-null; the window that is re-activated is
            // the one held in m_cSettingWindow1.
            if ( null != SettingWindow1.RS() )
            {
                m_cSettingWindow1.active();
            }
        }

        // 非表示処理
        public void deactiveWindow0()
        {
            Hide();
            WindowState = WindowState.Minimized;

            SettingWindow1  tWindow = SettingWindow1.RS();
            if (null!=tWindow)
            {
                tWindow.WindowState = WindowState.Minimized;
            }
            if (m_StrOldMemoText != xaml_TextBox_Memo.Text || m_bOpenMemoWidthChange)
            {
                m_rcDataMgr.saveSaveData(true, false, false);
                // Updates the baseline after saving so the next hide saves only on a new edit.
                m_StrOldMemoText = xaml_TextBox_Memo.Text;
                m_bOpenMemoWidthChange = false;
            }
        }




        /// <summary>
        /// Settings window created by turnOnSettingWindow1 and re-activated by activeWindow0.
        /// </summary>
        SettingWindow1 m_cSettingWindow1;
        /// <summary>
        /// Returns the window stored by the constructor; it is null until one has been created.
        /// </summary>
        public static MainWindow0 RS()
        {
            return tSingletonInstance;
        }

        /// <summary>
        /// SettingWindow１を起動
        /// </summary>
        /// <param name="cStrNewCommand"></param>
        public void turnOnSettingWindow1(string cStrNewCommand = "", bool bFolder = false)
        {
            // 起動準備中の場合
            if (null == SettingWindow1.RS())
            {
                m_cSettingWindow1 = new SettingWindow1(cStrNewCommand, bFolder);
                m_cSettingWindow1.Owner = Window.GetWindow(this);
            }

            m_cSettingWindow1.active();
            // The index comes from clskMs.g_randExclusionEqual over the length of the message
            // array.
            set_xaml_TextBlock_Message_Text("「" + clsLocalize.g_ocStrs_SecretMessage[clskMs.g_randExclusionEqual(clsLocalize.g_ocStrs_SecretMessage.Length)] + "」");
            m_rcApp.playSound(m_rcApp.m_cSoundPlayer_TurnOn);
        }

        /// <summary>
        /// Empties the search box, its items and the hint text, closes the drop-down, and resets
        /// the key-up text record so the next Return handling starts fresh.
        /// </summary>
        private void clear_xaml_ComboBox_SearchCommand_Text()
        {
            xaml_ComboBox_SearchCommand.Text = "";
            xaml_ComboBox_SearchCommand.Items.Clear();
            xaml_ComboBox_SearchCommand.IsDropDownOpen = false;

            xaml_TextBlock_SearchCommand_sub.Text = "";
            m_cStrZenkakuOld = "";
        }

        /// <summary>
        /// Chooses the clipboard format for dropped files: true gives folder, CRLF, file name;
        /// false gives the plain path.
        /// </summary>
        static bool m_bClipboardCrLf = true;
        public static bool bClipboardCrLf
        {
            set { m_bClipboardCrLf = value; }
            get { return m_bClipboardCrLf; }
        }

        /// <summary>
        /// Handles only the first dropped entry because of the break. It shows the path in the
        /// search box, copies it to the clipboard in a form that depends on whether it is a file or
        /// a folder, and plays a sound even when the path is neither.
        /// </summary>
        private void xaml_MainWindow0__Drop(object sender, DragEventArgs e)
        {
            if (true == e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] sFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string sFile in sFiles)
                {
                    setComboBox_SearchCommand_Text(sFile);

                    if (true == File.Exists(sFile))
                    {
                        if (false == m_bClipboardCrLf)
                        {
                            Clipboard.SetDataObject(sFile);
                            set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__clipCopyNoEnter.cStr);
                        }
                        else
                        {
                            // Example: a dropped "dir\name.txt" is copied as the folder part from
                            // clskString.g_copyFolderName, a CRLF, and the file name part from
                            // clskFile.g_getOnlyFileName.
                            Clipboard.SetDataObject(clskString.g_copyFolderName(sFile) + "\r\n" + clskFile.g_getOnlyFileName(sFile));
                            set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__clipCopyEnter.cStr);
                        }
                    }
                    else if (true == Directory.Exists(sFile))
                    {
                        string  tStr_DirectoryPath = sFile;
                        // Folder paths are copied with a trailing backslash, added only when one
                        // is not already there.
                        if ('\\' != tStr_DirectoryPath[sFile.Length - 1])
                        {
                            tStr_DirectoryPath += '\\';
                        }
                        Clipboard.SetDataObject( tStr_DirectoryPath );
                        set_xaml_TextBlock_Message_Text( App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__clipCopy.cStr);
                    }
                    m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
                    break;
                }
            }
        }

        /// <summary>
        /// Moves rcStrLog to the front of the run log, dropping earlier entries equal to it
        /// ignoring case, keeps at most 50 entries by removing one from the end, and saves.
        /// Example: log ["B", "a"] plus "A" becomes ["A", "B"].
        /// </summary>
        private void addLog(string rcStrLog)
        {
            string  tStr_new = rcStrLog.ToLower();
            for (int s32Loop = 0; s32Loop < m_acStrAutoComplete_Log_List.Count; ++s32Loop)
            {
                if ( m_acStrAutoComplete_Log_List[s32Loop].ToLower() != tStr_new)
                {
                    continue;
                }
                m_acStrAutoComplete_Log_List.RemoveAt(s32Loop);
                if (0 < s32Loop)
                {
                    --s32Loop;
                }
            }
            m_acStrAutoComplete_Log_List.Insert(0, rcStrLog);
            if(m_s32MaxLogNum < m_acStrAutoComplete_Log_List.Count)
            {
                m_acStrAutoComplete_Log_List.RemoveAt(m_acStrAutoComplete_Log_List.Count-1);
            }
            m_rcDataMgr.saveSaveData(true, false, false);
        }
        /// <summary>
        /// Removes the first entry exactly equal to rcStrLog (case-sensitive), plays a sound and
        /// saves.
        /// </summary>
        private void subLog(string rcStrLog)
        {
            m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
            m_acStrAutoComplete_Log_List.Remove(rcStrLog);
            m_rcDataMgr.saveSaveData(true, false, false);
        }
        /// <summary>
        /// Returns false without saving when the log is already empty; otherwise it clears and
        /// saves.
        /// </summary>
        public bool allLogClear()
        {
            if(0==m_acStrAutoComplete_Log_List.Count)
            {
                return false;
            }
            m_acStrAutoComplete_Log_List.Clear();
            m_rcDataMgr.saveSaveData(true, false, false);
            return true;
        }
        /// <summary>
        /// Returns the live list, not a copy, so callers that change it change the run log.
        /// </summary>
        public List<string> acStrAutoComplete_Log_List
        {
            get { return m_acStrAutoComplete_Log_List; }
        }
        /// <summary>
        /// Handles keys after the text box has updated: Delete removes a log entry from the open
        /// drop-down, Up/Down opens the log or refreshes the hint, Return runs or refreshes
        /// completion, and other non-arrow keys refresh completion unless PreviewTextInput already
        /// did it.
        /// </summary>
        private void xaml_ComboBox_SearchCommand__PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Any key release ends a pending mouse pick, so keyboard selection changes do not
            // launch.
            m_bDropDownInMouse = false;
            if (true == xaml_ComboBox_SearchCommand.IsDropDownOpen && Key.Delete == e.Key && 0 <= xaml_ComboBox_SearchCommand.SelectedIndex)
            {
                string tStr_Select = ((TextBlock)xaml_ComboBox_SearchCommand.SelectedItem).Text;
                subLog(tStr_Select);
            }
            else if (Key.Up == e.Key || Key.Down == e.Key)
            {
                // Up or Down on an empty, closed box shows the whole run log instead of moving the
                // selection.
                if ("" == xaml_ComboBox_SearchCommand.Text && false == xaml_ComboBox_SearchCommand.IsDropDownOpen)
                {
                    openDropDown_log();
                    return;
                }
                else if (1 <= xaml_ComboBox_SearchCommand.Items.Count && 0 <= xaml_ComboBox_SearchCommand.SelectedIndex)
                {
                    createSearchCommand_sub_Text(((TextBlock)xaml_ComboBox_SearchCommand.SelectedItem).Text, xaml_ComboBox_SearchCommand.SelectedIndex );
                }
            }

            string  rcStrSearchCommand = xaml_ComboBox_SearchCommand.Text;

            if (Key.Return == e.Key)
            {
                // When g_isZenkaku accepts the text and the previous key-up saw an empty box,
                // Return only completes; otherwise it resolves any folder short name and runs.
                if (true == clskString.g_isZenkaku(rcStrSearchCommand) && "" == m_cStrZenkakuOld)
                {
                    xaml_TextBox_SearchCommand__UnionAutoComplete_Command(rcStrSearchCommand);
                }
                else
                {
                    xaml_TextBox_SearchCommand__UnionEnter_LastRightFolderName();
                }
            }

            // Covers keys without text input, such as Backspace and Delete, so the list follows
            // deletions; when PreviewTextInput already completed for this keystroke, m_cEText_oldW
            // is non-empty and this is skipped once.
            if ( Key.Return != e.Key &&  Key.Up != e.Key && Key.Down != e.Key && Key.Right != e.Key && Key.Left != e.Key )
            {
                if(""== m_cEText_oldW)
                {
                    xaml_TextBox_SearchCommand__UnionAutoComplete_Command(rcStrSearchCommand);
                }
                m_cEText_oldW = "";
            }

            // Recorded for the Return check on the next key-up.
            m_cStrZenkakuOld = xaml_ComboBox_SearchCommand.Text;
        }

        /// <summary>
        /// Tab with non-empty text copies the selected item, or the first item when none is
        /// selected, into the box (expanding a folder short name to its full path), and then runs
        /// the Enter logic after a 135 ms delay.
        /// </summary>
        private void xaml_ComboBox_SearchCommand__PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ("" == xaml_ComboBox_SearchCommand.Text )
            {
                return;
            }
            if (Key.Tab == e.Key)
            {
                if (true == xaml_ComboBox_SearchCommand.IsDropDownOpen)
                {
                    // Items[0] is read when nothing is selected, so an open drop-down is expected
                    // to hold at least one item.
                    int s32SelectedIndex = xaml_ComboBox_SearchCommand.SelectedIndex;
                    if( s32SelectedIndex < 0 )
                    {
                        s32SelectedIndex = 0;
                    }
                    TextBlock   tTextBlock = (TextBlock)xaml_ComboBox_SearchCommand.Items[s32SelectedIndex];
                    // Reference comparison with the marker brush identifies folder short-name
                    // items created by the completion code.
                    if(m_ocBrush_lastRightFolderName == tTextBlock.Foreground)
                    {
                        setComboBox_SearchCommand_Text( getFullPath_LastRightFolderName(tTextBlock.Text) );
                    }
                    else
                    {
                        setComboBox_SearchCommand_Text( tTextBlock.Text );
                    }
                    xaml_TextBlock_SearchCommand_sub.Text = "";
                }
                // The timer is created once and reused; the Closing handler stops it so no tick
                // fires while the window is closing.
                if (null == m_cDispatcherTimer_sub)
                {
                    m_cDispatcherTimer_sub = new DispatcherTimer(
                        System.Windows.Threading.DispatcherPriority.Background);
                    m_cDispatcherTimer_sub.Interval = new System.TimeSpan(0, 0, 0, 0, 135);
                    m_cDispatcherTimer_sub.Tick += new System.EventHandler(
                        delegate (object ee, System.EventArgs ss)
                        {
                            xaml_TextBox_SearchCommand__UnionEnter();
                            m_cDispatcherTimer_sub.Stop();
                        });
                    Closing += new System.ComponentModel.CancelEventHandler(
                        delegate (object ee, System.ComponentModel.CancelEventArgs ss)
                        {
                            m_cDispatcherTimer_sub.Stop();
                        });
                }
                // Start on a running DispatcherTimer restarts the interval, so repeated Tabs
                // within 135 ms lead to a single run.
                m_cDispatcherTimer_sub.Start();
            }
        }



        /// <summary>
        /// Set when Escape closes the memo; it makes the next Escape text input in the search box
        /// be ignored once instead of hiding the window.
        /// </summary>
        bool m_bMemoPushEsc = false;
        /// <summary>
        /// Escape hides the window. Other characters except carriage return start completion on the
        /// text as it will be after this keystroke and record the character so the key-up handler
        /// does not complete a second time.
        /// </summary>
        private void xaml_ComboBox_SearchCommand__PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Escキー押下で閉じる
            if ("\u001b" == e.Text && false == m_bMemoPushEsc)
            {
                deactiveWindow0();
                return;
            }
            m_bMemoPushEsc = false;


            // When the box is still empty before this character, old items are dropped so
            // completion starts from a clean list.
            if (""== xaml_ComboBox_SearchCommand.Text)
            {
                xaml_ComboBox_SearchCommand.Items.Clear();
            }

            if( "\r" != e.Text )
            {
                // In the preview phase Text does not yet contain the new character, so it is
                // appended here.
                var rcStr = xaml_ComboBox_SearchCommand.Text + e.Text;
                xaml_TextBox_SearchCommand__UnionAutoComplete_Command(rcStr);
                m_cEText_oldW = e.Text;
            }
        }

        /// <summary>
        /// Draws the untyped remainder of an item plus a hint right after the typed text. The typed
        /// text is measured in the combo box's font to place the hint. Example: a measured width of
        /// 80 puts the hint at left 10.5 + 80 = 90.5 with width 500 − 90.5 = 409.5, and the width
        /// is clamped at 0 for very long input.
        /// </summary>
        private void createSearchCommand_sub_Text(string rcStrSearchCommand, int s32SelectedIndex = 0)
        {
            var formattedText = new FormattedText(
                rcStrSearchCommand,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(xaml_ComboBox_SearchCommand.FontFamily,
                             xaml_ComboBox_SearchCommand.FontStyle,
                             xaml_ComboBox_SearchCommand.FontWeight,
                             xaml_ComboBox_SearchCommand.FontStretch),
                             xaml_ComboBox_SearchCommand.FontSize,
                             Brushes.Black,
                             1.0
            );
            double f64Width = formattedText.Width;
            Thickness tObj = xaml_TextBlock_SearchCommand_sub.Margin;
            tObj.Left = 10.5f + f64Width;
            xaml_TextBlock_SearchCommand_sub.Width = clskMs.g_max(0, 500 - tObj.Left);
            xaml_TextBlock_SearchCommand_sub.Margin = tObj;

            // s32SelectedIndex must be a valid item index, and the item text must be at least as
            // long as rcStrSearchCommand for Substring; the completion filter keeps only items
            // that pass its prefix test.
            TextBlock tTextBlock = (TextBlock)xaml_ComboBox_SearchCommand.Items[s32SelectedIndex];
            // Folder short-name items get a hint that shows the full path they expand to; other
            // items get the plain Tab hint.
            if (m_ocBrush_lastRightFolderName == tTextBlock.Foreground)
            {
                xaml_TextBlock_SearchCommand_sub.Text = tTextBlock.Text.Substring(rcStrSearchCommand.Length) +
                                                   clsLocalize.g_ocTexts_Main__tabFolder.cStrArgs( getFullPath_LastRightFolderName( tTextBlock.Text) );
            }
            else
            {
                xaml_TextBlock_SearchCommand_sub.Text = tTextBlock.Text.Substring(rcStrSearchCommand.Length) +
                                                   clsLocalize.g_ocTexts_Main__tab.cStr;
            }
        }

        /// <summary>
        /// Maps a folder short name back to the first saved folder whose
        /// clskString.g_copyLastRightFolderName result equals it exactly; returns null when none
        /// matches.
        /// </summary>
        private string getFullPath_LastRightFolderName(string cStrLastRightFolderName)
        {
            for (int s32DataNo = 0; s32DataNo < m_rcDataMgr.acTorvevoFolder_OneData_List.Count; ++s32DataNo)
            {
                clsTorvevoFolder_OneData tClsTorvevoFolder_OneData = m_rcDataMgr.acTorvevoFolder_OneData_List[s32DataNo];
                if (cStrLastRightFolderName == clskString.g_copyLastRightFolderName( tClsTorvevoFolder_OneData.m_cStr_Folder) )
                {
                    return tClsTorvevoFolder_OneData.m_cStr_Folder;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills the drop-down with every run-log entry, coloured by kind, caps its height to the
        /// work area minus 100 and opens it.
        /// </summary>
        private void openDropDown_log()
        {
            m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);

            xaml_ComboBox_SearchCommand.Items.Clear();
            for ( int s32Loop=0; s32Loop < m_acStrAutoComplete_Log_List.Count; ++s32Loop)
            {
                TextBlock   tTextBlock = new TextBlock();
                string  tStr = m_acStrAutoComplete_Log_List[s32Loop];

                if (true == clskFile.g_isFolder_fast(tStr))
                {
                    tTextBlock.Foreground = m_ocLogBrush_folder;
                }
                else if (true == clskFile.g_isURL(tStr))
                {
                    tTextBlock.Foreground = m_ocLogBrush_url;
                }
                else
                {
                    tTextBlock.Foreground = m_ocLogBrush_launcher;
                }
                tTextBlock.Background = m_ocLogBrush_background;
                tTextBlock.Text = tStr;
                xaml_ComboBox_SearchCommand.Items.Add(tTextBlock);
            }
            xaml_ComboBox_SearchCommand.MaxDropDownHeight = m_f64WorkAreaHeight - of64HeightDiff;
            xaml_ComboBox_SearchCommand.IsDropDownOpen = true;
        }

        /// <summary>
        /// Opening an empty drop-down, for example with the arrow button, shows the run log.
        /// </summary>
        private void xaml_ComboBox_SearchCommand__OnDropDownOpened(object sender, EventArgs e)
        {
            if (0 == xaml_ComboBox_SearchCommand.Items.Count)
            {
                openDropDown_log();
            }
        }

        /// <summary>
        /// Closing the drop-down hides the hint so no stale suffix stays next to the text.
        /// </summary>
        private void xaml_ComboBox_SearchCommand__OnDropDownClosed(object sender, EventArgs e)
        {
            xaml_TextBlock_SearchCommand_sub.Text = "";
        }

        /// <summary>
        /// Win32 calls for reading the work area and for restoring and raising an existing Explorer
        /// window.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref RECT pvParam, uint fWinIni);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        static extern bool IsIconic(IntPtr hWnd);

        const int SW_RESTORE = 9;
        /// <summary>
        /// Looks for a running explorer process whose main window title, lowercased and without a
        /// trailing slash, equals the normalised full path. On a match it restores the window if
        /// minimised, brings it to the front, logs the path and returns true; otherwise it returns
        /// false. It only matches where the Explorer title is the full path.
        /// </summary>
        public bool activeExplorer(string rcOpenFolderPath)
        {

            string  tOpenFolderPath = clskString.g_cutLastFolderSlash(rcOpenFolderPath.ToLower());
            tOpenFolderPath = clskFile.g_getFullPath(tOpenFolderPath).ToLower();
            foreach (var process in Process.GetProcesses())
            {
                // Processes whose name or window cannot be read throw; those are skipped and the
                // search continues.
                try
                {
                    if(("explorer"== process.ProcessName) && (tOpenFolderPath == clskString.g_cutLastFolderSlash(process.MainWindowTitle.ToLower()))) 
                    {
                        IntPtr targetHWnd = process.MainWindowHandle;
                        if (IsIconic(targetHWnd))
                        {
                            ShowWindowAsync(targetHWnd, SW_RESTORE);
                        }
                        SetForegroundWindow(targetHWnd);
                        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__explolerActive.cStr);
                        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
                        // The log keeps the full path in the original letter case, not the
                        // lowercased form used for matching.
                        rcOpenFolderPath = clskFile.g_getFullPath(rcOpenFolderPath);
                        addLog(rcOpenFolderPath);
                        return true;
                    }
                }
                catch (Exception e) { clskMs.nop(e); /* 例外が発生した場合は、無視する */ }
            }
            return false;
        }
        // 左リストの選択時のイベント
        private void xaml_ListBox_Folder__UnionSelected(bool bNewOpen, MouseButtonEventArgs rcMouseButtonEventArgs = null )
        {
            if (null != rcMouseButtonEventArgs)
            {
                // Clicks on the list's scrollbar also raise mouse-up, so the hit element and its
                // ancestors are checked and the click is ignored if any of them is a ScrollBar.
                Point clickPosition = rcMouseButtonEventArgs.GetPosition(this);
                HitTestResult result = VisualTreeHelper.HitTest(this, clickPosition);
                if (result != null)
                {
                    // ヒットしたビジュアルがスクロールバーまたはその子であるかを確認
                    var element = result.VisualHit as DependencyObject;
                    while (element != null)
                    {
                        if (element is System.Windows.Controls.Primitives.ScrollBar)
                        {
                            // スクロールバーからのイベントは無視
                            return;
                        }
                        element = VisualTreeHelper.GetParent(element);
                    }
                }
            }


            // The list box index is used directly as an index into the folder data list, so rows
            // and data entries must stay in the same order.
            int s32SelectedNo = xaml_ListBox_Folder.SelectedIndex;
            if (s32SelectedNo < 0)
            {
                return;
            }

            bool    bActive = false;
            if (false == bNewOpen)
            {
                bActive = activeExplorer(m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedNo].m_cStr_Folder);
            }
            if (false == bActive)
            {
                if (false == clskFile.g_isFolder(m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedNo].m_cStr_Folder))
                {
                    set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__noFolder.cStrArgs(m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedNo].m_cStr_Folder), true);
                    return;
                }
                m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
                set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__runExploler.cStr);
                // 外部プロセス実行クラスをインスタンス化
                Process tProcess = new Process();
                // 実行ファイルパスを指定
                tProcess.StartInfo.FileName = @"c:\Windows\explorer.exe";
                // コマンドライン引数を指定
                tProcess.StartInfo.Arguments = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedNo].m_cStr_Folder;
                try
                {
                    tProcess.Start();
                }
                catch (Exception e)
                {
                    set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__runExplolerError.cStr, true);
                    clskMs.SUPER_WARNING(false, 340826370, e.Message + "\n" + tProcess.StartInfo.FileName);
                    // After a failed start, an Enter pressed within the next second is ignored by
                    // xaml_TextBox_SearchCommand__UnionEnter.
                    m_cStopwatch_enter = new Stopwatch();
                    m_cStopwatch_enter.Start();
                    return;
                }
            }
            string tsStrLog = clskFile.g_getFullPath(m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedNo].m_cStr_Folder);
            addLog(tsStrLog);
        }

        /// <summary>
        /// Opens cStrUrl through the shell with its default handler and clears the search box. It
        /// returns false and shows an error if the start throws.
        /// </summary>
        private bool openUrl(string cStrUrl)
        {
            m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
            set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__runBrowser.cStr);
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = cStrUrl;
            startInfo.UseShellExecute = true;
            // The stopwatch is started before the launch, so an Enter arriving within the next
            // second is ignored whether or not the launch succeeds.
            m_cStopwatch_enter = new Stopwatch();
            m_cStopwatch_enter.Start();
            clear_xaml_ComboBox_SearchCommand_Text();
            try
            {
                Process.Start(startInfo);
            }
            catch (Exception e)
            {
                set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__someError.cStr, true);
                clskMs.SUPER_WARNING(false, 340826373, e.Message + "\n" + cStrUrl);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Resolves the search text in a fixed order: empty opens settings, then an existing
        /// folder, an existing file, a URL, and finally a registered command matched by name. Each
        /// successful launch is logged and the box is cleared; a command launch also moves that
        /// command to the front and hides the window.
        /// </summary>
        private void xaml_TextBox_SearchCommand__UnionEnter()
        {
            // The stopwatch is consumed on every call; only a call less than 1000 ms after it
            // started is dropped.
            if (null != m_cStopwatch_enter)
            {
                m_cStopwatch_enter.Stop();
                long tLong_ms = m_cStopwatch_enter.ElapsedMilliseconds;
                m_cStopwatch_enter = null;
                if (tLong_ms < 1000)
                {
                    return;
                }
            }

            Process tProcess = new Process();

            // An empty box turns Enter into a shortcut for the settings window.
            if ( "" == xaml_ComboBox_SearchCommand.Text )
            {
                turnOnSettingWindow1();
                return;
            }

            var rcStrSearchCommand = xaml_ComboBox_SearchCommand.Text.Trim();
            if (true == clskFile.g_isFolder(rcStrSearchCommand))
            {
                // When an existing Explorer window was raised there is nothing more to do;
                // activeExplorer has already logged the folder.
                if(true == activeExplorer(rcStrSearchCommand))
                {
                }
                else
                {
                    m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
                    set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__runExploler.cStr);
                    // 実行ファイルパスを指定
                    tProcess.StartInfo.FileName = @"c:\Windows\explorer.exe";
                    // コマンドライン引数を指定
                    tProcess.StartInfo.Arguments = rcStrSearchCommand;
                    try
                    {
                        tProcess.Start();
                    }
                    catch (Exception e)
                    {
                        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__runExplolerError.cStr, true);
                        clskMs.SUPER_WARNING(false, 340826371, e.Message + "\n" + tProcess.StartInfo.FileName);
                        return;
                    }

                    string tsStrLog = clskFile.g_getFullPath(rcStrSearchCommand);
                    addLog(tsStrLog);
                    clear_xaml_ComboBox_SearchCommand_Text();
                }
                return;
            }
            else if (true == clskFile.g_isFile(rcStrSearchCommand))
            {
                m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
                tProcess.StartInfo.FileName = rcStrSearchCommand;
                // Files start with their own folder as the working directory.
                tProcess.StartInfo.WorkingDirectory = clskString.g_copyFolderName(rcStrSearchCommand);
                try
                {
                    tProcess.Start();
                }
                catch (Exception e)
                {
                    set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Main__fileError.cStr, true);
                    clskMs.SUPER_WARNING(false, 340826372, e.Message + "\n" + tProcess.StartInfo.FileName);
                    return;
                }
                string tsStrLog = clskFile.g_getFullPath(rcStrSearchCommand);
                addLog(tsStrLog);
                clear_xaml_ComboBox_SearchCommand_Text();
                return;
            }
            else if (true == clskFile.g_isURL(rcStrSearchCommand))
            {
                if (false == openUrl(rcStrSearchCommand)) return;
                addLog(rcStrSearchCommand);
                return;
            }


            string tsStrSearchCommand = rcStrSearchCommand;

            // A trailing backslash asks to show the command's location in Explorer instead of
            // running it; it is stripped before the name lookup.
            bool    bLastYenRemove = false;
            if(rcStrSearchCommand.EndsWith("\\"))
            {
                tsStrSearchCommand = rcStrSearchCommand.Substring(0, rcStrSearchCommand.Length - 1);
                bLastYenRemove = true;
            }

            clsTorvevoLauncher_OneData  tTorvevoLauncher_OneData = null;
            int s32OneDataNo = -1;
            // Lookup is by exact name, ignoring case; on a miss the error names the text that was
            // searched for.
            if (false == unionCheckCommand(ref tTorvevoLauncher_OneData, ref s32OneDataNo, tsStrSearchCommand))
            {
                m_rcApp.playSound(m_rcApp.m_cSoundPlayer_Error);
                set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Main__noCommandFolder.cStrArgs(tsStrSearchCommand), true);
                return;
            }
            set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Main__run.cStr);

            string tStr_FullPath = tTorvevoLauncher_OneData.m_cStr_FullPath;
            string tStr_OnlyFileName = clskFile.g_getOnlyFileName(tStr_FullPath);
            string tStrWorkingFolder = clskString.g_copyFolderName(tStr_FullPath);

            if (true == clskFile.g_isURL(tStr_FullPath))
            {
                if (false == openUrl( tStr_FullPath )) return;
            }
            else
            {
                // A '?' in the file name is used as a Directory.GetFiles pattern, and the newest
                // match by last write time replaces it. Example: "app?.exe" with app1.exe older
                // than app2.exe resolves to app2.exe; with no match the pattern name stays.
                if (0 <= clskString.g_indexOf(tStr_OnlyFileName,'?'))
                {
                    string[] tasub_FileName_List = Directory.GetFiles(tStrWorkingFolder, tStr_OnlyFileName);

                    int s32FileCnt = tasub_FileName_List.Length;
                    if(0 < s32FileCnt)
                    {
                        int s32NewestNo = 0;
                        if (1 < s32FileCnt)
                        {
                            DateTime tDateTime_max = new DateTime();
                            for (int s32Loop = 0; s32Loop < tasub_FileName_List.Length; ++s32Loop)
                            {
                                DateTime tDateTime_check = System.IO.File.GetLastWriteTime(tasub_FileName_List[s32Loop]);
                                if (tDateTime_max < tDateTime_check)
                                {
                                    s32NewestNo = s32Loop;
                                    tDateTime_max = tDateTime_check;
                                }
                            }
                        }
                        tStr_OnlyFileName = clskFile.g_getOnlyFileName(tasub_FileName_List[s32NewestNo]);
                    }
                }

                // With the trailing backslash and a configured working folder, that folder itself
                // is opened, because the file name is set to null and the concatenation gives just
                // the folder.
                if (true == bLastYenRemove && "" != tTorvevoLauncher_OneData.m_cStr_WorkingFolder_opt )
                {
                    tStrWorkingFolder = tTorvevoLauncher_OneData.m_cStr_WorkingFolder_opt;
                    tStr_OnlyFileName = null;
                }
                // Folder and file name are joined without adding a separator, so the folder part
                // is expected to end with one.
                tStr_FullPath = tStrWorkingFolder + tStr_OnlyFileName;

                bool    bLaststrFolder;
                Exception   tException;
                // An exception from the folder test aborts the launch, shows the command in an
                // error, and starts the one-second Enter guard.
                bLaststrFolder = clskFile.g_isFolder(tStr_FullPath, out tException);
                if (null != tException)
                {
                    set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + "：[ " + tsStrSearchCommand + clsLocalize.g_ocTexts_Main__comError.cStr, true);
                    clskMs.SUPER_WARNING(false, 340826369, tException.Message + clsLocalize.g_ocTexts_Main__fullPath.cStr + tStr_FullPath);
                    m_cStopwatch_enter = new Stopwatch();
                    m_cStopwatch_enter.Start();
                    return;
                }

                bool bActive = false;
                // Normal launch runs the target with the configured working folder (or the
                // target's own folder) and arguments; the backslash form starts Explorer instead.
                if (false == bLastYenRemove)
                {
                    tProcess.StartInfo.FileName = tStr_FullPath;
                    if (""== tTorvevoLauncher_OneData.m_cStr_WorkingFolder_opt)
                    {
                        tProcess.StartInfo.WorkingDirectory = tStrWorkingFolder;
                    }
                    else
                    {
                        tProcess.StartInfo.WorkingDirectory = tTorvevoLauncher_OneData.m_cStr_WorkingFolder_opt;
                    }
                    tProcess.StartInfo.Arguments = tTorvevoLauncher_OneData.m_cStr_Arguments_opt;
                }
                else
                {
                    // 実行ファイルパスを指定
                    tProcess.StartInfo.FileName = @"c:\Windows\explorer.exe";

                    // コマンドライン引数を指定
                    if (false == bLaststrFolder)
                    {
                        // For a file, Explorer opens its folder with the file selected; a folder
                        // is opened directly.
                        tProcess.StartInfo.Arguments = "/select," + tStr_FullPath;
                    }
                    else
                    {
                        tProcess.StartInfo.Arguments = tStr_FullPath;
                    }
                    // If an Explorer window already shows the working folder it is raised and no
                    // new process starts.
                    bActive = activeExplorer(tStrWorkingFolder);
                }
                if (!bActive)
                {
                    try
                    {
                        tProcess.Start();
                        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
                    }
                    catch (Exception e)
                    {
                        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Main__someError.cStr, true);
                        clskMs.SUPER_WARNING(false, 340826368, e.Message + "\n" + tProcess.StartInfo.FileName);
                        m_cStopwatch_enter = new Stopwatch();
                        m_cStopwatch_enter.Start();
                        return;
                    }
                }
            }
            // The log gets the command name without the trailing backslash.
            addLog(tsStrSearchCommand);
            clear_xaml_ComboBox_SearchCommand_Text();
            // Moves the used command to the front of the command list and saves. Example: a match
            // at index 3 shifts entries 0–2 to 1–3 and puts the match at 0; a match already at 0
            // changes and saves nothing.
            if (0 != s32OneDataNo)
            {
                clsTorvevoLauncher_OneData tTorvevoLauncher_OneData_tmp;
                tTorvevoLauncher_OneData_tmp = m_rcDataMgr.acTorvevoLauncher_OneData_List[s32OneDataNo];
                for (int s32Loop = s32OneDataNo; 0 < s32Loop; --s32Loop)
                {
                    m_rcDataMgr.acTorvevoLauncher_OneData_List[s32Loop] = m_rcDataMgr.acTorvevoLauncher_OneData_List[s32Loop - 1];
                }
                m_rcDataMgr.acTorvevoLauncher_OneData_List[0] = tTorvevoLauncher_OneData_tmp;
                m_rcDataMgr.saveSaveData(false, false, true);
            }

            deactiveWindow0();
        }

        /// <summary>
        /// Before running, puts the chosen item into the box, expanding a folder short name to its
        /// full path. With no selection, the first item is expanded only when it is a folder short
        /// name equal (case-sensitive) to the typed text.
        /// </summary>
        private void xaml_TextBox_SearchCommand__UnionEnter_LastRightFolderName()
        {
            int tIndex = xaml_ComboBox_SearchCommand.SelectedIndex;
            if (0 <= tIndex)
            {
                TextBlock       tTextBlock = ((TextBlock)xaml_ComboBox_SearchCommand.Items[tIndex]);
                if(m_ocBrush_lastRightFolderName == tTextBlock.Foreground)
                {
                    setComboBox_SearchCommand_Text(getFullPath_LastRightFolderName(tTextBlock.Text));
                }
                else
                {
                    setComboBox_SearchCommand_Text(tTextBlock.Text);
                }
            }
            else if( 1 <= xaml_ComboBox_SearchCommand.Items.Count)
            {
                TextBlock       tTextBlock = ((TextBlock)xaml_ComboBox_SearchCommand.Items[0]);
                if (m_ocBrush_lastRightFolderName == tTextBlock.Foreground)
                {
                    var rcStr_Get = xaml_ComboBox_SearchCommand.Text;
                    if( rcStr_Get == tTextBlock.Text )
                    {
                        setComboBox_SearchCommand_Text(getFullPath_LastRightFolderName(tTextBlock.Text));
                    }
                }
            }
            xaml_TextBox_SearchCommand__UnionEnter();
        }

        /// <summary>
        /// Case-insensitive check for an item with the same text already in the drop-down, used to
        /// avoid duplicate candidates.
        /// </summary>
        private bool checkAutoCompleteItemsContains( string rcStrNew)
        {
            string  tStr_OneNew = rcStrNew.ToLower();
            for (int s32Loop = 0; s32Loop < xaml_ComboBox_SearchCommand.Items.Count; ++s32Loop)
            {
                TextBlock tTextBlock = (TextBlock)xaml_ComboBox_SearchCommand.Items[s32Loop];
                string tStr_OneOld = tTextBlock.Text;
                if (tStr_OneOld.ToLower() != tStr_OneNew)
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the combo text and puts the caret at the end with nothing selected. The inner
        /// TextBox is looked up from the template on first use; if it is not found yet, the caret
        /// step is skipped and the lookup is tried again next time.
        /// </summary>
        private void setComboBox_SearchCommand_Text(string rcStr)
        {
            xaml_ComboBox_SearchCommand.Text = rcStr;
            if ( null == m_rcTextBox_ComboBox_SearchCommand )
            {
                m_rcTextBox_ComboBox_SearchCommand = xaml_ComboBox_SearchCommand?.Template.FindName("PART_EditableTextBox", xaml_ComboBox_SearchCommand) as TextBox;
            }
            m_rcTextBox_ComboBox_SearchCommand?.Select(m_rcTextBox_ComboBox_SearchCommand.Text.Length, 0);
        }

        /// <summary>
        /// Adds candidates from three sources to the current items without clearing them: launcher
        /// commands (black), folder short names (marker brush on black), and run-log entries
        /// coloured by kind. It removes items that fail the prefix test against the typed text,
        /// sorts by score, and opens the drop-down with a hint when anything matched, or closes it
        /// otherwise. Empty text clears everything.
        /// </summary>
        private void xaml_TextBox_SearchCommand__UnionAutoComplete_Command(string cStrSearchCommand)
        {
            if ("" == cStrSearchCommand)
            {
                clear_xaml_ComboBox_SearchCommand_Text();
                return;
            }

            // Each completion pass returns the message line to its default text and clears the
            // error count.
            set_xaml_TextBlock_Message_Text();
            bool bMatched = false;
            string tStr_OneNew = cStrSearchCommand.ToLower();

            for (int s32DataNo = 0; s32DataNo < m_rcDataMgr.acTorvevoLauncher_OneData_List.Count; ++s32DataNo)
            {
                clsTorvevoLauncher_OneData tClsTorvevoLauncher_OneData = m_rcDataMgr.acTorvevoLauncher_OneData_List[s32DataNo];
                int s32Unlimited = 0;
                if (false == clskString.g_equalLeft(tStr_OneNew, tClsTorvevoLauncher_OneData.m_cStr_Command.ToLower(), ref s32Unlimited))
                {
                    continue;
                }
                // A match counts even when its text is already listed, so the drop-down stays open
                // for candidates kept from earlier keystrokes.
                bMatched = true;

                if ( true == checkAutoCompleteItemsContains( tClsTorvevoLauncher_OneData.m_cStr_Command))
                {
                    continue;
                }
                TextBlock   tTextBlock = new TextBlock();
                tTextBlock.Foreground = Brushes.Black;
                tTextBlock.Text = tClsTorvevoLauncher_OneData.m_cStr_Command;
                xaml_ComboBox_SearchCommand.Items.Add(tTextBlock);
            }

            // Folders are offered by their last path component, and the marker brush lets later
            // steps expand them back to full paths.
            for (int s32DataNo = 0; s32DataNo < m_rcDataMgr.acTorvevoFolder_OneData_List.Count; ++s32DataNo)
            {
                string tStr = clskString.g_copyLastRightFolderName(m_rcDataMgr.acTorvevoFolder_OneData_List[s32DataNo].m_cStr_Folder);
                int s32Unlimited = 0;
                if (false == clskString.g_equalLeft(tStr_OneNew, tStr.ToLower(), ref s32Unlimited))
                {
                    continue;
                }
                bMatched = true;

                if( true == checkAutoCompleteItemsContains( tStr))
                {
                    continue;
                }
                TextBlock tTextBlock = new TextBlock();
                tTextBlock.Foreground = m_ocBrush_lastRightFolderName;
                tTextBlock.Background = m_ocBrush_lastRightFolderName_bg;
                tTextBlock.Text = tStr;
                xaml_ComboBox_SearchCommand.Items.Add(tTextBlock);
            }

            for (int s32DataNo = 0; s32DataNo < m_acStrAutoComplete_Log_List.Count; ++s32DataNo)
            {
                string tStr = m_acStrAutoComplete_Log_List[s32DataNo];
                int s32Unlimited = 0;
                if (false == clskString.g_equalLeft(tStr_OneNew, tStr.ToLower(), ref s32Unlimited))
                {
                    continue;
                }
                bMatched = true;

                if (true == checkAutoCompleteItemsContains(tStr))
                {
                    continue;
                }

                TextBlock tTextBlock = new TextBlock();
                if (true == clskFile.g_isFolder(tStr))
                {
                    tTextBlock.Foreground = m_ocLogBrush_folder;
                }
                else if( true == clskFile.g_isURL(tStr))
                {
                    tTextBlock.Foreground = m_ocLogBrush_url;
                }
                else
                {
                    tTextBlock.Foreground = m_ocLogBrush_launcher;
                }
                tTextBlock.Background = m_ocLogBrush_background;
                tTextBlock.Text = tStr;
                xaml_ComboBox_SearchCommand.Items.Add(tTextBlock);
            }

            // Removes items whose prefix count from clskString.g_equalLeft is below the typed
            // length, which drops candidates left from earlier, shorter input that no longer
            // match.
            if( 1<= xaml_ComboBox_SearchCommand.Items.Count)
            {
                for( int s32Loop=0; s32Loop < xaml_ComboBox_SearchCommand.Items.Count; ++s32Loop)
                {
                    var tStr_tmp = (((TextBlock)xaml_ComboBox_SearchCommand.Items[s32Loop]).Text.ToLower());
                    int s32tmp = 0;
                    clskString.g_equalLeft(tStr_OneNew, tStr_tmp, ref s32tmp);
                    if (s32tmp < tStr_OneNew.Length)
                    {
                        var rcStr_Get = xaml_ComboBox_SearchCommand.Text;
                        xaml_ComboBox_SearchCommand.Items.RemoveAt(s32Loop);
                        --s32Loop;
                        // If removing an item leaves the box text empty, the typed text is put
                        // back with the caret at the end.
                        if (("" == xaml_ComboBox_SearchCommand.Text))
                        {
                            setComboBox_SearchCommand_Text(rcStr_Get);
                        }
                    }
                }
            }

            // Selection sort by score, highest first, where an exact match gets 100 extra. The
            // best remaining item is moved to slot s32Loop and its score set to −1 so it is not
            // chosen again; IndexOf returns the first maximum, so ties keep their order. Example:
            // scores [3, 105, 3] move the second item to the top, giving [−1, 3, 3], and the other
            // two keep their order.
            if (2 <= xaml_ComboBox_SearchCommand.Items.Count)
            {
                m_as32AutoComplete_CommandMatchStringNum_List.Clear();
                for (int s32Loop = 0; s32Loop < xaml_ComboBox_SearchCommand.Items.Count; ++s32Loop)
                {
                    int s32tmp = 0;
                    var tStr_tmp = (((TextBlock)xaml_ComboBox_SearchCommand.Items[s32Loop]).Text.ToLower());
                    clskString.g_equalLeft(tStr_OneNew, tStr_tmp, ref s32tmp);
                    if (tStr_OneNew == tStr_tmp)
                        s32tmp += 100;
                    m_as32AutoComplete_CommandMatchStringNum_List.Add(s32tmp);
                }

                for (int s32Loop = 0; s32Loop < xaml_ComboBox_SearchCommand.Items.Count; ++s32Loop)
                {
                    int s32max = m_as32AutoComplete_CommandMatchStringNum_List.Max();

                    int s32cur = m_as32AutoComplete_CommandMatchStringNum_List.IndexOf(s32max);
                    if (s32Loop != s32cur)
                    {
                        TextBlock tTextBlock = new TextBlock();
                        tTextBlock.Foreground = ((TextBlock)xaml_ComboBox_SearchCommand.Items[s32cur]).Foreground;
                        tTextBlock.Background = ((TextBlock)xaml_ComboBox_SearchCommand.Items[s32cur]).Background;
                        tTextBlock.Text = ((TextBlock)xaml_ComboBox_SearchCommand.Items[s32cur]).Text;
                        xaml_ComboBox_SearchCommand.Items.RemoveAt(s32cur);
                        int s32Oldvalue = m_as32AutoComplete_CommandMatchStringNum_List[s32cur];
                        m_as32AutoComplete_CommandMatchStringNum_List.RemoveAt(s32cur);

                        xaml_ComboBox_SearchCommand.Items.Insert(s32Loop, tTextBlock);
                        m_as32AutoComplete_CommandMatchStringNum_List.Insert(s32Loop, s32Oldvalue);
                    }
                    m_as32AutoComplete_CommandMatchStringNum_List[s32Loop] = -1;
                }

            }


            // bMatched is false only when no source matched this input, so the drop-down closes.
            if (false==bMatched)
            {
                xaml_ComboBox_SearchCommand.IsDropDownOpen = false;
                return;
            }
            xaml_ComboBox_SearchCommand.IsDropDownOpen = true;
            // The hint is built for item 0, which after the sort is the best match.
            createSearchCommand_sub_Text(cStrSearchCommand);
        }


        /// <summary>
        /// Marks the next selection change as coming from the mouse.
        /// </summary>
        private void xaml_ComboBox_SearchCommand__PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_bDropDownInMouse = true;
        }


        /// <summary>
        /// プルダウン選択時はEnterで実行したと同じ挙動にする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xaml_ComboBox_SearchCommand__SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only mouse picks launch; keyboard navigation changes the selection without running
            // anything.
            if(false == m_bDropDownInMouse)
            {
                return;
            }
            m_bDropDownInMouse = false;

            if (0 > xaml_ComboBox_SearchCommand.SelectedIndex)
            {
                return;
            }
            // Puts the clicked item's text in the box and then runs it just as Enter would.
            setComboBox_SearchCommand_Text(((TextBlock)xaml_ComboBox_SearchCommand.SelectedItem).Text);
            xaml_TextBox_SearchCommand__UnionEnter_LastRightFolderName();
        }

        /// <summary>
        /// Lets the window be dragged by any part that does not handle the left button itself.
        /// </summary>
        private void MainWindow0_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void xaml_ListBox_Folder__PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Left-button release opens the row, reusing an existing Explorer window when there is
            // one.
            xaml_ListBox_Folder__UnionSelected(false, e);
        }

        private void xaml_ListBox_Folder__PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Right-button release always opens a new Explorer window for the row.
            xaml_ListBox_Folder__UnionSelected(true, e);
        }

        private void xaml_ListBox_Folder__PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Space opens the selected row the same way a left click does.
            if ( (Key.Return == e.Key || Key.Space == e.Key) )
            {
                xaml_ListBox_Folder__UnionSelected(false);
            }
        }

        /// <summary>
        /// Opens the settings window with the typed text, marking it as a folder when the trimmed
        /// text is an existing folder.
        /// </summary>
        private void xaml_Button_Setting__OnClick(object sender, RoutedEventArgs e)
        {
            clsTorvevoLauncher_OneData tClsTorvevoLauncher_OneData = null;
            int s32OneDataNo = -1;
            var rcStrSearchCommand = xaml_ComboBox_SearchCommand.Text.Trim();
            unionCheckCommand(ref tClsTorvevoLauncher_OneData, ref s32OneDataNo, rcStrSearchCommand);
            turnOnSettingWindow1(xaml_ComboBox_SearchCommand.Text, clskFile.g_isFolder(rcStrSearchCommand));
        }



        /// <summary>
        /// Finds the first launcher entry whose name equals rcStrSearchCommand ignoring case and
        /// returns it with its index; on a miss the index ends at the list count. A miss is
        /// detected by the entry reference staying null, so callers pass null in.
        /// </summary>
        private bool unionCheckCommand(ref clsTorvevoLauncher_OneData rcTorvevoLauncher_OneData, ref int rs32OneDataNo, string rcStrSearchCommand)
        {
            string  tsStrSearchCommand = rcStrSearchCommand.ToLower();
            rs32OneDataNo = 0;
            while (rs32OneDataNo < m_rcDataMgr.acTorvevoLauncher_OneData_List.Count)
            {
                clsTorvevoLauncher_OneData tTorvevoLauncher_OneData = m_rcDataMgr.acTorvevoLauncher_OneData_List[rs32OneDataNo];
                if (tsStrSearchCommand == tTorvevoLauncher_OneData.m_cStr_Command.ToLower())
                {
                    rcTorvevoLauncher_OneData = tTorvevoLauncher_OneData;
                    break;
                }
                ++rs32OneDataNo;
            }
            if (null == rcTorvevoLauncher_OneData)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Toggles the memo pane. Opening shows it, focuses it and allows resize with a grip;
        /// closing hides it, returns focus to the search box and fixes the size. Either way the
        /// layout and position are recomputed for the new width.
        /// </summary>
        private void xaml_Button_Memo__OnClick(object sender, RoutedEventArgs e)
        {
            if( false == m_bOpenMemo )
            {
                xaml_TextBox_Memo.Visibility = Visibility.Visible;
                xaml_TextBox_Memo_Title.Visibility = Visibility.Visible;
                // The arrow glyph is filled when the memo has text and outlined when it is empty,
                // in both directions.
                if ( "" != xaml_TextBox_Memo.Text)
                {
                    xaml_Button_Memo.Content = "◀";
                }
                else
                {
                    xaml_Button_Memo.Content = "◁";
                }
                m_bOpenMemo = true;
                xaml_TextBox_Memo.Focus();
                m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
                set_xaml_TextBlock_Message_Text( App.g_ocTitle + clsLocalize.g_ocTexts_Main__openedMemo.cStr 
                );
                ResizeMode = ResizeMode.CanResizeWithGrip;

            }
            else
            {
                xaml_TextBox_Memo.Visibility = Visibility.Hidden;
                xaml_TextBox_Memo_Title.Visibility = Visibility.Hidden;
                if ("" != xaml_TextBox_Memo.Text)
                {
                    xaml_Button_Memo.Content = "▶";
                }
                else
                {
                    xaml_Button_Memo.Content = "▷";
                }
                m_bOpenMemo = false;
                xaml_ComboBox_SearchCommand.Focus();
                m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
                set_xaml_TextBlock_Message_Text();
                ResizeMode = ResizeMode.NoResize;
            }
            updateResize_Position();
        }

        /// <summary>
        /// Memo text at the last save or load; deactiveWindow0 compares against it to decide
        /// whether to save.
        /// </summary>
        string m_StrOldMemoText = "";
        /// <summary>
        /// Loads memo text and sets it as the saved baseline so an unchanged memo is not saved
        /// again. The pane is toggled, so from the closed state it opens, and focus then returns to
        /// the search box.
        /// </summary>
        public void setMemoText(string rcStr)
        {
            m_StrOldMemoText = xaml_TextBox_Memo.Text = rcStr;
            xaml_Button_Memo__OnClick(null,null);
            xaml_ComboBox_SearchCommand.Focus();
        }

        /// <summary>
        /// Escape in the memo closes the pane and sets the flag that stops the same Escape from
        /// also hiding the window.
        /// </summary>
        private void xaml_TextBox_Memo__PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Escape) return;
            xaml_Button_Memo__OnClick(null, null);
            m_bMemoPushEsc = true;
        }

        /// <summary>
        /// Open-memo width used for saving and loading; the setter raises any value below 900 to
        /// 900, for example 700 becomes 900.
        /// </summary>
        public double f64OpenMemoWidth_calc
        {
            get
            {
                return m_f64OpenMemoWidth_calc;
            }
            set
            {
                m_f64OpenMemoWidth_calc = value;
                if( 900 > m_f64OpenMemoWidth_calc )
                {
                    m_f64OpenMemoWidth_calc = 900;
                }
            }
        }
    }
}
