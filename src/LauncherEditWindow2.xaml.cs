/*
 * Runs a dialog that adds a new launcher entry or edits an existing one; a negative index passed
 * to the constructor selects add mode. The constructor fills the text boxes either from the
 * optional new-entry strings or from the entry at that index in the data manager's list. Typing in
 * the command box checks the name against the list, the path buttons open pickers, and the commit
 * button validates the fields before handing them to the settings window and closing. While the
 * folder picker is open, m_cCOFD is non-null, which blocks commit, cancel, both pickers and
 * closing. Status text and its colour go through set_xaml_TextBlock_Message_Text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.WindowsAPICodePack.Dialogs;
using kLib;
using System.IO;

namespace CyroNix
{
    /// <summary>
    /// LauncherEditWindow2.xaml の相互作用ロジック
    /// </summary>
    public partial class LauncherEditWindow2 : Window
    {
		/// <summary>
		/// Alternates the error colour; reset to 1 by a normal message and incremented by each
		/// error message, so the first error after a reset reads 1 (red), the next 2 (yellow),
		/// making repeated errors flash.
		/// </summary>
		private int m_s32ErrorCnt;
        /// <summary>
        /// Set only while the folder picker is shown, so a non-null value means that dialog is
        /// still open.
        /// </summary>
        private CommonOpenFileDialog m_cCOFD;

        private App m_rcApp = (App)Application.Current;
		private MainWindow0 m_rcMainWindow0 = MainWindow0.RS();
		private clsDataMgr m_rcDataMgr = clsDataMgr.RS();

		/// <summary>
		/// Index of the edited entry in acTorvevoLauncher_OneData_List; negative means add mode,
		/// and m_bParentNew mirrors that.
		/// </summary>
		private int m_s32ParentSelectedIndex;
        private bool m_bParentNew;

        public LauncherEditWindow2(int s32SelectedIndex, string cStrNewCommand, string cStrNewFullPath)
        {
            InitializeComponent();
            xaml_TextBox_Launcher_Command.Focus();

            // Escape closes the window only while it is the active one.
            this.PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape)
                {
                    if (this.IsActive)
                    {
                        this.Close();
                    }
                }
            };
            
            m_s32ParentSelectedIndex = s32SelectedIndex;

            // In add mode, empty strings leave the boxes at their designer values.
            if (m_s32ParentSelectedIndex < 0)
            {
                m_bParentNew = true;

                if (cStrNewCommand != "")
                {
                    xaml_TextBox_Launcher_Command.Text = cStrNewCommand;
                }

                if (cStrNewFullPath != "")
                {
                    xaml_TextBox_Launcher_FullPath.Text = cStrNewFullPath;
                }
            }
            else
            {
                // Edit mode reads all four fields from the list, so the index must be within its
                // range.
                Title = App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__title.cStr;
                xaml_Button_Launcher_NewOrUpdate.Content = "Update";

                xaml_TextBox_Launcher_Command.Text = m_rcDataMgr.acTorvevoLauncher_OneData_List[m_s32ParentSelectedIndex].m_cStr_Command;
                xaml_TextBox_Launcher_FullPath.Text =  m_rcDataMgr.acTorvevoLauncher_OneData_List[m_s32ParentSelectedIndex].m_cStr_FullPath;
                xaml_TextBox_Launcher_WorkingFolder_opt.Text = m_rcDataMgr.acTorvevoLauncher_OneData_List[m_s32ParentSelectedIndex].m_cStr_WorkingFolder_opt;
                xaml_TextBox_Launcher_Arguments_opt.Text = m_rcDataMgr.acTorvevoLauncher_OneData_List[m_s32ParentSelectedIndex].m_cStr_Arguments_opt;
            }

            this.WindowStartupLocation = WindowStartupLocation.Manual;   
            // Bottom edge sits on the bottom of the work area; the left edge is 5 pixels left of
            // the main window.
            this.Top = SystemParameters.WorkArea.Height - this.Height;

            this.Left = m_rcMainWindow0.Left - 5;
            // With no arguments this shows the default add or update text in white.
            set_xaml_TextBlock_Message_Text();

            xaml_Text_Launcher_Command.Text = clsLocalize.g_ocTexts_LauncherEdit__textCom.cStr;
            xaml_Text_Launcher_FullPath.Text = clsLocalize.g_ocTexts_LauncherEdit__textPath.cStr;
            xaml_Text_Launcher_WorkingFolder_opt.Text = clsLocalize.g_ocTexts_LauncherEdit__textWorking.cStr;
            xaml_Text_Launcher_Arguments_opt.Text = clsLocalize.g_ocTexts_LauncherEdit__textArg.cStr;
        }
        
        public void active()
        {
            this.Show();
            this.Activate();
        }

		/// <summary>
		/// 閉じられたかどうか
		/// </summary>
		public bool IsClosed { get; private set; }

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// After closing, the settings window, if RS returns one, is told the editor is gone.
			m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
			IsClosed = true;

			SettingWindow1 rcSettingWindow1 = SettingWindow1.RS();
			if (rcSettingWindow1 != null)
			{
                rcSettingWindow1.LauncherEditWindow2_closed();
			}
		}

		//新しい名前が登録されているかチェック
		private void xaml_TextBox_Launcher_Command__PreviewKeyUp(object sender, KeyEventArgs e)
		{
			// Names compare case-insensitively, so "Notepad" and "notepad" count as the same
			// command.
			string ocStr = xaml_TextBox_Launcher_Command.Text.ToLower();
			for (int i0 = 0; i0 < m_rcDataMgr.acTorvevoLauncher_OneData_List.Count; i0++)
			{
				clsTorvevoLauncher_OneData rcData = m_rcDataMgr.acTorvevoLauncher_OneData_List[i0];

				if (ocStr == rcData.m_cStr_Command.ToLower())
				{
					// A match counts as a duplicate in add mode, or in edit mode only when it is a
					// different entry, so keeping an entry's own name is not flagged.
					if (m_bParentNew || !m_bParentNew && m_s32ParentSelectedIndex != i0)
					{
                        // No sound here, since this runs on every key release; the colour still
                        // alternates with each one.
                        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__already.cStrArgs(xaml_TextBox_Launcher_Command.Text), true, true);
						return;
					}
				}
			}

			// With no duplicate the default message returns, except on Escape, which closes the
			// window.
			if (e.Key != Key.Escape)
			{
				set_xaml_TextBlock_Message_Text();
			}
		}

		private void set_xaml_TextBlock_Message_Text(string rcString = null, bool bErrorColor = false, bool bNoSound = false)
		{
			System.Windows.Media.Brush rcBrush;

			if (!bErrorColor)
			{
				rcBrush = this.Foreground = xaml_TextBlock_Launcher_Message.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));

				m_s32ErrorCnt = 1;
			}
			else
			{
				// Tests the value before the increment: even gives yellow, odd gives red.
				if ((m_s32ErrorCnt++ & 1) == 0)
				{
					rcBrush = this.Foreground = xaml_TextBlock_Launcher_Message.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 212, 222, 21));
				}
				else
				{
					rcBrush = this.Foreground = xaml_TextBlock_Launcher_Message.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
				}

				if (!bNoSound)
				{
					m_rcApp.playSound(m_rcApp.m_cSoundPlayer_Error);
				}
			}

			// A null message picks the default text by mode; any other string is shown as given.
			if (rcString == null)
			{
				if (m_bParentNew)
				{
					xaml_TextBlock_Launcher_Message.Text = App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__new.cStr;
				}
				else
				{
					xaml_TextBlock_Launcher_Message.Text = App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__update.cStr;
                }
            }
			else
			{
				xaml_TextBlock_Launcher_Message.Text = rcString;
			}
		}
		private void xaml_LauncherEditWindow2__MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			DragMove();
		}
		private void xaml_Button_Launcher_FullPath__OnClick(object sender, RoutedEventArgs e)
		{
			// Refused while the folder picker is open, although this file dialog does not itself
			// set m_cCOFD.
			if (m_cCOFD != null) 
			{
				messageErrorOpened_COFD();
				return;
			}

			m_rcApp.playSound(m_rcApp.m_cSoundPlayer_TurnOn);
			Microsoft.Win32.OpenFileDialog cOFD = new Microsoft.Win32.OpenFileDialog();

			cOFD.Title = App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__select.cStr;
			cOFD.Filter = "全てのファイル (*.*)|*.*";

			// In edit mode the dialog starts in the folder of the stored path with its file name
			// preselected.
			if (!m_bParentNew)
			{
				cOFD.InitialDirectory = clskString.g_copyFolderName(m_rcDataMgr.acTorvevoLauncher_OneData_List[m_s32ParentSelectedIndex].m_cStr_FullPath);
				cOFD.FileName = clskFile.g_getOnlyFileName(m_rcDataMgr.acTorvevoLauncher_OneData_List[m_s32ParentSelectedIndex].m_cStr_FullPath);

				//shellの可能性があるので、フルパスになおす
				cOFD.InitialDirectory = clskFile.g_getFullPath(cOFD.InitialDirectory);
			}
			try
			{

				// A null result is treated like cancel.
				bool bOk = cOFD.ShowDialog().GetValueOrDefault();

				if (bOk)
				{
					xaml_TextBox_Launcher_FullPath.Text = cOFD.FileName;
					set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__fullPath.cStr);
				}
				else
				{
					m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
					set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Union__closed.cStr);
					// Brings the editor back to the front after the dialog closes.
					active();
					return;
				}

			}
			catch (Exception err)
			{
				m_rcApp.playSound(m_rcApp.m_cSoundPlayer_Error);
				// The report includes the dialog's starting folder and file name as well as the
				// exception message.
				clskMs.SUPER_WARNING(false, 1661096960, err.Message+"\n"+ cOFD.InitialDirectory+"\n"+ cOFD.FileName);
			}

			active();
		}

		private void xaml_LauncherEditWindow2__Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing is cancelled while the folder picker is open, with an error message instead.
			if (m_cCOFD != null)
			{
				e.Cancel = true;
				messageErrorOpened_COFD();
				return;
			}
		}

		private void messageErrorOpened_COFD()
		{
			set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Setting__dialogOpend.cStr, true);
		}
		private void xaml_Button_Launcher_WorkingFolder_opt__OnClick(object sender, RoutedEventArgs e)
		{
			if (m_cCOFD != null) 
			{
				messageErrorOpened_COFD();
				return;
			}

			m_rcApp.playSound(m_rcApp.m_cSoundPlayer_TurnOn);
			// Stored in the field before ShowDialog so other handlers see an open dialog; both
			// outcomes clear it before calling active.
			CommonOpenFileDialog cCOFD = m_cCOFD = new CommonOpenFileDialog();

			cCOFD.Title = App.g_ocTitle_Folder + clsLocalize.g_ocTexts_LauncherEdit__selectFolder.cStr;
			cCOFD.IsFolderPicker = true;

			using (cCOFD)
			{
				if (!m_bParentNew)
				{
					// In edit mode the picker starts from the stored working folder.
					cCOFD.InitialDirectory = clskString.g_copyFolderName(m_rcDataMgr.acTorvevoLauncher_OneData_List[m_s32ParentSelectedIndex].m_cStr_WorkingFolder_opt);
				}

				if (cCOFD.ShowDialog() != CommonFileDialogResult.Ok)
				{
					m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
					set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Union__closed.cStr);
					m_cCOFD = null;
					active();
					return;
				}
				m_cCOFD = null;
				active();
				xaml_TextBox_Launcher_WorkingFolder_opt.Text = cCOFD.FileName;
				set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__folder.cStr);
			}
		}
		private void xaml_Button_Launcher_NewOrUpdate__OnClick(object sender, RoutedEventArgs e)
		{
			if (m_cCOFD != null) 
			{
				messageErrorOpened_COFD();
				return;
			}

			// Command and full path are required; working folder and arguments may stay empty.
			if (xaml_TextBox_Launcher_Command.Text == "" || xaml_TextBox_Launcher_FullPath.Text == "")
			{
				string ocStr = clsLocalize.g_ocTexts_LauncherEdit__required.cStr;
				set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + "：" + ocStr, true);
				MessageBox.Show(ocStr, App.g_ocTitle_Launcher, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// Only add mode compares the name against the list at this step.
			if (m_bParentNew)
			{
				string ocStr = xaml_TextBox_Launcher_Command.Text.ToLower();
				foreach (clsTorvevoLauncher_OneData rcData in m_rcDataMgr.acTorvevoLauncher_OneData_List)
				{
					if (ocStr == rcData.m_cStr_Command.ToLower())
					{
						string ocStr2 = clsLocalize.g_ocTexts_LauncherEdit__already.cStrArgs(xaml_TextBox_Launcher_Command.Text);
						set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + "：" + ocStr2, true);
						MessageBox.Show(ocStr2, App.g_ocTitle_Launcher, MessageBoxButton.OK, MessageBoxImage.Error);
						return;
					}
				}
			}

			// URLs skip the file-system checks.
			if (!clskFile.g_isURL(xaml_TextBox_Launcher_FullPath.Text))
			{
                // The path must be an existing file or folder unless its file-name part contains
                // '?', in which case it is accepted unchecked; a missing C:\tools\app.exe
                // therefore gives the noPath error.
                if (!System.IO.File.Exists(xaml_TextBox_Launcher_FullPath.Text) &&
                    !System.IO.Directory.Exists(xaml_TextBox_Launcher_FullPath.Text) &&
                    clskString.g_indexOf(kLib.clskFile.g_getOnlyFileName(xaml_TextBox_Launcher_FullPath.Text), '?') == -1)
                {
                    set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__noPath.cStrArgs(xaml_TextBox_Launcher_FullPath.Text), true);
                    return;
                }
                else if (xaml_TextBox_Launcher_WorkingFolder_opt.Text != "" &&
						 !System.IO.Directory.Exists(xaml_TextBox_Launcher_WorkingFolder_opt.Text))
				{
					set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_LauncherEdit__noWork.cStrArgs(xaml_TextBox_Launcher_WorkingFolder_opt.Text), true);
					return;
				}
			}

			// The index, negative for a new entry, and the four texts go to the settings window;
			// if RS returns null nothing is passed on, but the window still closes.
			SettingWindow1 rcSettingWindow1 = SettingWindow1.RS();
			if (rcSettingWindow1 != null)
			{
				rcSettingWindow1.setNewOrUpdateLauncher(m_s32ParentSelectedIndex, xaml_TextBox_Launcher_Command.Text, xaml_TextBox_Launcher_FullPath.Text, xaml_TextBox_Launcher_WorkingFolder_opt.Text, xaml_TextBox_Launcher_Arguments_opt.Text);
			}

			m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
			Close();
		}

        private void xaml_Button_Launcher_Cancel__OnClick(object sender, RoutedEventArgs e)
        {
            if (m_cCOFD != null)
            {
                messageErrorOpened_COFD();
                return;
            }

            Close();
        }

		private void xaml_LauncherEditWindow2__Drop(object sender, DragEventArgs e)
		{
			// Only the first dropped item is used, because the loop returns after it.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] asStr = (string[])e.Data.GetData(DataFormats.FileDrop);
				foreach (string ocStr in asStr)
				{
                    // A file also fills the command with its name without extension; a folder sets
                    // only the path.
                    if (clskFile.g_isFile(ocStr))
                    {
                        xaml_TextBox_Launcher_Command.Text = clskFile.g_getOnlyFileNameWithoutExt(ocStr);
                    }

                    xaml_TextBox_Launcher_FullPath.Text = ocStr;
					return;
				}
			}
		}

	}
}
