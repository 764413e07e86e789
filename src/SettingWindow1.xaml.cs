/*
 * Settings window for the folder list, the launcher list, the global shortcut key, the sound
 * switch, the log clearing and the display language. Folder entries live in three places kept in
 * step by one shared index: the main window's folder list box, this window's folder list box and
 * the data manager's folder list. The launcher list box is rebuilt from the data manager's
 * launcher list, optionally sorted, and a view index is mapped back to a data index by command
 * text. While the folder picker (m_cCOFD) or the launcher edit window (m_cLauncherEditWindow2) is
 * open, most actions and closing are refused with an error message. Any edit sets m_bChanged, and
 * closing the window then saves the data through the data manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;
using kLib;
using Win = System.Windows;
using Microsoft.WindowsAPICodePack.Dialogs;


namespace CyroNix
{
  /// <summary>
  /// SettingWindow1.xaml の相互作用ロジック
  /// </summary>
  public partial class SettingWindow1 : Win.Window
  {
    /// <summary>
    /// Command text handed to the constructor, waiting for active() to open the launcher edit
    /// window for it; cleared to "" once that window is created so it is used only once.
    /// </summary>
    String m_cStrNewCommand;
    /// <summary>
    /// Folder path handed to the constructor, waiting for active() to open the folder picker for
    /// it; cleared to "" before the picker opens so later active() calls do not reopen it.
    /// </summary>
    String m_cStrNewFolder;
    /// <summary>
    /// Parity counter for error colouring: a normal message resets it to 1, and each error message
    /// increments it, so back-to-back errors alternate between red and yellow.
    /// </summary>
    int m_s32ErrorCnt;

    /// <summary>
    /// Set by every successful edit; OnClosed saves the data only when it is true, and
    /// LauncherEditWindow2_closed uses it to decide whether to show the closed message.
    /// </summary>
    bool m_bChanged
    {
      get; set;
    }

    /// <summary>
    /// Becomes true in OnClosed, after the base close handling has run.
    /// </summary>
    public bool IsClosed
    {
      get; private set;
    }
    /// <summary>
    /// Instance returned by RS(); set by the constructor and cleared on both Closing (when not
    /// cancelled) and OnClosed, so RS() returns null once the window is closed.
    /// </summary>
    static private SettingWindow1 tSingletonInstance = null;
    /// <summary>
    /// Static, so one colour dialog object is reused by every SettingWindow1 instance in the
    /// process.
    /// </summary>
    static private System.Windows.Forms.ColorDialog t_cColorDialog = new System.Windows.Forms.ColorDialog();
    /// <summary>
    /// Non-null exactly while the folder picker is shown; handlers test it to refuse other folder
    /// actions and to cancel closing.
    /// </summary>
    CommonOpenFileDialog m_cCOFD;

    /// <summary>
    /// Normal background of the sort button, restored when sorting is switched off.
    /// </summary>
    readonly SolidColorBrush m_ocSortButtonColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0x00, 0x00, 0x77));
    /// <summary>
    /// When true, the launcher list box shows commands in ascending order instead of data order.
    /// </summary>
    bool m_bLauncherSort;

    /// <summary>
    /// References to the application, main window and data manager, taken once when the window is
    /// constructed.
    /// </summary>
    App               m_rcApp         = (App)App.Current;
    MainWindow0       m_rcMainWindow0 = MainWindow0.RS();
    clsDataMgr        m_rcDataMgr     = clsDataMgr.RS();
    /// <summary>
    /// Non-null while a launcher edit window opened from here is alive; it is released in
    /// LauncherEditWindow2_closed.
    /// </summary>
    LauncherEditWindow2 m_cLauncherEditWindow2;

    /// <summary>
    /// Fills both list boxes and the controls from the shared data, places the window, and stores
    /// cStrNewCommand as a pending folder (bFolder true) or a pending launcher command, which
    /// active() then acts on.
    /// </summary>
    public SettingWindow1(String cStrNewCommand, bool bFolder)
    {
      tSingletonInstance = this;
      InitializeComponent();

      // Escape closes the window only while it is the active window, so a key press meant for a
      // child window does not close this one.
      PreviewKeyDown += (s, e) =>
      {
        if (e.Key == Key.Escape && IsActive)
        {
          Close();
        }
      };

      // Entries flagged m_bAutoAdded are not shown here; every other folder gets a TextBlock with
      // its stored background and a folder emoji prefix.
      foreach (var v in m_rcDataMgr.acTorvevoFolder_OneData_List)
      {
        if (v.m_bAutoAdded)
        {
          continue;
        }
        var c = new Win.Controls.TextBlock();
        c.Background = v.m_cSolidColorBrush_ARGB;
        c.Text = "📁" + v.m_cStr_Folder;
        xaml_ListBox_Folder.Items.Add(c);
      }

      foreach (var v in m_rcDataMgr.acTorvevoLauncher_OneData_List)
      {
        xaml_ListBox_Launcher.Items.Add(v.m_cStr_Command);
      }

      xaml_TextBox_ShortCut.Text = m_rcApp.cString_keys;
      xaml_CheckBox_Sound.IsChecked = m_rcApp.m_bPlaySound;
      set_xaml_TextBlock_Message_Text(null);

      this.WindowStartupLocation = Win.WindowStartupLocation.Manual;
      // Puts the bottom edge near the bottom of the work area (8 pixels lower than a flush fit),
      // and the left edge at the main window's default width, so the window sits beside the main
      // window.
      this.Top = Win.SystemParameters.WorkArea.Height - this.Height + 8;
      this.Left = MainWindow0.of64MainWidth_def;

      if (bFolder)
      {
        m_cStrNewFolder = cStrNewCommand;
      }
      else
      {
        m_cStrNewCommand = cStrNewCommand;
      }

      // Items are added in the order Ja, JaOsaka, Eng, and the current language value is used
      // directly as an item index here and as the language value in the selection handler.
      xaml_ComboBox_Language.Items.Add(clsLocalize.g_oStr_Ja);
      xaml_ComboBox_Language.Items.Add(clsLocalize.g_oStr_JaOsaka);
      xaml_ComboBox_Language.Items.Add(clsLocalize.g_oStr_Eng);
      xaml_ComboBox_Language.Text = (String)xaml_ComboBox_Language.Items[clsLocalize.g_s32Language];


      updateLocalize();
    }

    /// <summary>
    /// Applies the current language to the title, the buttons and the labels, and moves the
    /// language label to a per-language left margin (610 for both Japanese variants, 583 for
    /// English); any other language value triggers the assertion.
    /// </summary>
    void updateLocalize()
    {
      this.Title = App.g_ocTitle + clsLocalize.g_ocTexts_Setting__title.cStr;
      xaml_Button_Folder_BgColor_up.Content = clsLocalize.g_ocTexts_Setting__buttonColUp.cStr;
      xaml_Button_Folder_BgColor_down.Content = clsLocalize.g_ocTexts_Setting__buttonColDown.cStr;
      xaml_Text_Key.Text = clsLocalize.g_ocTexts_Setting__textKey.cStr;
      xaml_CheckBox_Sound.Content = clsLocalize.g_ocTexts_Setting__textSound.cStr;
      xaml_Button_AllLogClear.Content = clsLocalize.g_ocTexts_Setting__textLog.cStr;
      xaml_Button_Launcher_Sort.Content = clsLocalize.g_ocTexts_Setting__sort.cStr;

      xaml_Text_Language.Text = clsLocalize.g_ocTexts_Setting__textLang.cStr;
      var margin = xaml_Text_Language.Margin;
      switch (clsLocalize.g_s32Language)
      {
      case clsLocalize.k_Language_Ja:
      case clsLocalize.k_Language_JaOsaka:  margin.Left = 610;        break;
      case clsLocalize.k_Language_Eng:      margin.Left = 583;        break;
      default: clskMs.SUPER_ASSERT(false, "言語対応が必要"); break;
      }
      xaml_Text_Language.Margin = margin;

      // Resets the status line to the default explanation so it is shown in the new language.
      set_xaml_TextBlock_Message_Text(null);
    }
    public static SettingWindow1 RS()
    {
      return tSingletonInstance;
    }
    /// <summary>
    /// Shows and focuses the window, then carries out any pending request from the constructor: a
    /// pending folder opens the folder picker to append at the end, a pending command opens the
    /// launcher edit window as a new entry. An open launcher edit window is brought forward last so
    /// it stays on top.
    /// </summary>
    public void active()
    {
      
      Show();
      Activate();


      // "-" is the placeholder set while the launcher edit window is open; coming back here
      // replaces it with the default explanation.
      if (xaml_TextBlock_Message.Text == "-")
      {
        set_xaml_TextBlock_Message_Text(null);
      }
      if (m_cStrNewFolder != null
      &&  m_cStrNewFolder != "")
      {
        xaml_Button_Folder_New_Edit__Union_OnClick(xaml_ListBox_Folder.Items.Count, m_cStrNewFolder);
      }

      if (m_cStrNewCommand != null
      &&  m_cStrNewCommand != "")
      {
        int selectedIndex = -1; 
        xaml_Button_Launcher_New_Edit__Union_OnClick( ref selectedIndex );
      }

      if(m_cLauncherEditWindow2 != null)
      {
        m_cLauncherEditWindow2.active();
      }
    }
    /// <summary>
    /// After closing, the main window re-lays itself out and is activated with the change flag, and
    /// the data is saved only if something was changed in this window.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
      base.OnClosed(e);
      m_rcMainWindow0.updateResize_Position();
      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
      IsClosed = true;

      m_rcMainWindow0.activeWindow0(m_bChanged);
      if (m_bChanged)
      {
        m_rcDataMgr.saveSaveData(true, true, true);

      }

      tSingletonInstance = null;
    }

    /// <summary>
    /// Cancels the close while the folder picker or the launcher edit window is still open, showing
    /// why; otherwise the singleton is released right away.
    /// </summary>
    private void xaml_SettingWindow1__Closing(object sender, CancelEventArgs e)
    {

      if (m_cCOFD != null)
      {
        e.Cancel = true;
        messageErrorOpened_COFD();
        return;
      }

      if(m_cLauncherEditWindow2 != null)
      {
        e.Cancel = true;
        messageErrorOpened_LauncherEditWindow2();        
        return;
      }
      tSingletonInstance = null;
    }

    void messageErrorOpened_COFD()
    {
      set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__dialogOpend.cStr, true);
    }

    /// <summary>
    /// Passes the released key to the application as the new shortcut; a non-null hint means it was
    /// accepted and is shown, otherwise an error names the rejected key and the keys still in use,
    /// and the box shows a "no key" text.
    /// </summary>
    private void xaml_TextBox_ShortCut__PreviewKeyUp(object sender, KeyEventArgs e)
    {
      String cHint = null;
      m_rcApp.setShortCutKey((int)e.Key, ref cHint);
      if (cHint != null)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle + "：「" + cHint + clsLocalize.g_ocTexts_Setting__newKey.cStr);
        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
        m_bChanged = true;
      }
      else
      {
        cHint = clsLocalize.g_ocTexts_Setting__noKey0.cStr;
        set_xaml_TextBlock_Message_Text(App.g_ocTitle + clsLocalize.g_ocTexts_Setting__noKey1.cStrArgs(e.Key.ToString(), m_rcApp.cString_keys), true);
      }
      xaml_TextBox_ShortCut.Text = cHint;
    }

    /// <summary>
    /// Shows a message in the status line (null shows the default explanation) and also sets the
    /// window's own Foreground. A normal message is white and resets the error counter to 1; an
    /// error uses the counter's parity, so the first error after a normal message is red (1 is
    /// odd), the next yellow (2 is even), and so on. Errors play the error sound unless bNoSound is
    /// true.
    /// </summary>
    void set_xaml_TextBlock_Message_Text(String rcString = null, bool bErrorColor = false, bool bNoSound = false)
    {
      if (false == bErrorColor)
      {
        xaml_TextBlock_Message.Foreground = Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0xff, 0xff, 0xff));
        m_s32ErrorCnt = 1;
      }
      else
      {
        if ((m_s32ErrorCnt++ & 1) == 0)
        {
          xaml_TextBlock_Message.Foreground = Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 212, 222, 21));
        }
        else
        {
          xaml_TextBlock_Message.Foreground = Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
        }

        if (false == bNoSound)
        {
          m_rcApp.playSound(m_rcApp.m_cSoundPlayer_Error);
        }
      }
      if (rcString == null)
      {
        xaml_TextBlock_Message.Text = App.g_ocTitle + clsLocalize.g_ocTexts_Setting__explanation.cStr;
      }
      else
      {
        xaml_TextBlock_Message.Text = rcString;
      }
      return;
    }

    /// <summary>
    /// Lets the user drag the window by pressing the left mouse button anywhere on it.
    /// </summary>
    private void xaml_SettingWindow1__MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      DragMove();
    }

    /// <summary>
    /// Stores the result of the launcher editor: a non-negative index is a data-list index whose
    /// entry is overwritten in place, a negative one appends a new entry. The list box is then
    /// rebuilt so it follows data order and the current sort setting.
    /// </summary>
    public void setNewOrUpdateLauncher(int s32SelectedIndex, String cStr_Command, String cStr_FullPath, String cStr_WorkingFolder_opt, String cStr_Arguments_opt)
    {
      if (s32SelectedIndex >= 0)
      {
        clsTorvevoLauncher_OneData cTorvevoLauncher_OneData = m_rcDataMgr.acTorvevoLauncher_OneData_List[s32SelectedIndex];
        cTorvevoLauncher_OneData.m_cStr_Command = cStr_Command;
        cTorvevoLauncher_OneData.m_cStr_FullPath = cStr_FullPath;
        cTorvevoLauncher_OneData.m_cStr_WorkingFolder_opt = cStr_WorkingFolder_opt;
        cTorvevoLauncher_OneData.m_cStr_Arguments_opt = cStr_Arguments_opt;

        xaml_ListBox_Launcher.Items[s32SelectedIndex] = cStr_Command;
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Setting__update.cStrArgs(s32SelectedIndex.ToString(), cStr_Command));
      }
      else
      {
        m_rcDataMgr.acTorvevoLauncher_OneData_List.Add(new clsTorvevoLauncher_OneData(cStr_Command, cStr_FullPath, cStr_WorkingFolder_opt, cStr_Arguments_opt));
        xaml_ListBox_Launcher.Items.Add(cStr_Command);
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Setting__addLast.cStrArgs(cStr_Command));
      }
      LauncherSort_Update_ListBoxItems();

      m_bChanged = true;
    }

    /// <summary>
    /// Moves the selected folder one place up or down with wrap-around, in the main window's list
    /// box, this list box and the data list alike. Example with 5 items: moving index 0 up gives 4;
    /// after RemoveAt(0) the lists hold 4 items, so Insert(4) puts the entry at the end.
    /// </summary>
    void xaml_Button_Folder_Up_Down(bool bUp)
    {
      int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;
      if (s32SelectedIndex < 0)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__upList.cStr, true);
        return;
      }

      int s32NewIndex = s32SelectedIndex;
      if (bUp)
      {
        s32NewIndex--;
        if (s32NewIndex < 0)
        {
          s32NewIndex = xaml_ListBox_Folder.Items.Count - 1;
        }
        // The message text is read from the main window's list box before anything is moved.
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__move_up.cStrArgs(((Win.Controls.TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex]).Text));
      }
      else
      {
        s32NewIndex++;
        if (s32NewIndex >= xaml_ListBox_Folder.Items.Count)
        {
          s32NewIndex = 0;
        }
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__move_down.cStrArgs(((Win.Controls.TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex]).Text));
      }
      
      // Each list box gets a new TextBlock copying the old one's background and text; the old
      // element is removed and the copy inserted at the new index.
      var rcTextBlock = new TextBlock();
      rcTextBlock.Background = ((TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex]).Background;
      rcTextBlock.Text = ((TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex]).Text;
      m_rcMainWindow0.xaml_ListBox_Folder.Items.RemoveAt(s32SelectedIndex);
      m_rcMainWindow0.xaml_ListBox_Folder.Items.Insert(s32NewIndex, rcTextBlock);

      rcTextBlock = new TextBlock();
      rcTextBlock.Background = ((TextBlock)xaml_ListBox_Folder.Items[s32SelectedIndex]).Background;
      rcTextBlock.Text = ((TextBlock)xaml_ListBox_Folder.Items[s32SelectedIndex]).Text;
      xaml_ListBox_Folder.Items.RemoveAt(s32SelectedIndex);
      xaml_ListBox_Folder.Items.Insert(s32NewIndex, rcTextBlock);

      var t = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex];
      m_rcDataMgr.acTorvevoFolder_OneData_List.RemoveAt(s32SelectedIndex);
      m_rcDataMgr.acTorvevoFolder_OneData_List.Insert(s32NewIndex, t);

      // Keeps the moved entry selected, so repeated clicks keep moving the same folder.
      xaml_ListBox_Folder.SelectedIndex = s32NewIndex;

      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
      m_bChanged = true;
    }

    private void xaml_Button_Folder_Up__OnClick(object sender, Win.RoutedEventArgs e)
    {
      if (m_cCOFD != null)
      {
        messageErrorOpened_COFD();
        return;
      }
      xaml_Button_Folder_Up_Down(true);
    }
    private void xaml_Button_Folder_Down__OnClick(object sender, Win.RoutedEventArgs e)
    {
      if (m_cCOFD != null)
      {
        messageErrorOpened_COFD();
        return;
      }
      xaml_Button_Folder_Up_Down(false);
    }

    /// <summary>
    /// Adds or renames a folder at s32SelectedIndex in all three lists. For a new entry, any
    /// existing equal path is refused; for an edit, a match is refused only when it differs from
    /// the entry being edited, so picking the entry's own folder again still goes through. A
    /// refusal shows both a status error and a message box.
    /// </summary>
    void folder_New_Edit__Union(int s32SelectedIndex, String rcStr_FolderName, bool bEdit = false)
    {
      // Brings this window forward first, because the picker or a drop may have left focus
      // elsewhere; m_cStrNewFolder is already empty, so active() does not reopen the picker.
      active();

      // 登録されていたら return;
      foreach (var v in m_rcDataMgr.acTorvevoFolder_OneData_List)
      {
        if (rcStr_FolderName == v.m_cStr_Folder
        &&  (bEdit == false || rcStr_FolderName != m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cStr_Folder))
        {
          // 登録されていた（新規登録を拒否するとき）
          String acMessage = "「 " + rcStr_FolderName + clsLocalize.g_ocTexts_Setting__already.cStr;
          set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + "：" + acMessage, true);
          
          Win.MessageBox.Show(acMessage, App.g_ocTitle_Folder
                            , Win.MessageBoxButton.OK, Win.MessageBoxImage.Hand, Win.MessageBoxResult.OK);
          return;
        }
      }
      String cStr = "📁" + rcStr_FolderName;

      // A new entry gets TextBlocks without a background; Insert at the index places it before the
      // entry that was there, and at Count it appends.
      if (bEdit == false)
      {
        var c = new Win.Controls.TextBlock();
        c.Text = cStr;
        m_rcMainWindow0.xaml_ListBox_Folder.Items.Insert(s32SelectedIndex, c);
        m_rcMainWindow0.updateResize_Position();

        c = new Win.Controls.TextBlock();
        c.Text = cStr;
        xaml_ListBox_Folder.Items.Insert(s32SelectedIndex, c);
        m_rcDataMgr.acTorvevoFolder_OneData_List.Insert(s32SelectedIndex, new clsTorvevoFolder_OneData(rcStr_FolderName));

        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__add.cStrArgs(s32SelectedIndex.ToString(), rcStr_FolderName));
      }
      else
      {
        ((Win.Controls.TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex]).Text = cStr;
        ((Win.Controls.TextBlock)xaml_ListBox_Folder.Items[s32SelectedIndex]).Text = cStr;
        // An edit replaces only the text and the stored path; the entry keeps its background
        // colour.
        m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cStr_Folder = rcStr_FolderName;

        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__update.cStrArgs(s32SelectedIndex.ToString(), rcStr_FolderName));
      }
      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);

      m_bChanged = true;
    }
    /// <summary>
    /// Opens the folder picker starting in rcStr_FolderName and passes the chosen folder to
    /// folder_New_Edit__Union, for a new entry or, when bEdit is true, for the entry at
    /// s32SelectedIndex.
    /// </summary>
    void xaml_Button_Folder_New_Edit__Union_OnClick(int s32SelectedIndex, String rcStr_FolderName, bool bEdit = false)
    {
      if (m_cCOFD != null)
      {
        messageErrorOpened_COFD();
        return;
      }
      // Clears the pending folder first so active() cannot start a second picker for it.
      m_cStrNewFolder = "";

      var acStr_do = clsLocalize.g_ocTexts_Setting__addFolder.cStr;
      if (bEdit)
      {
        acStr_do = clsLocalize.g_ocTexts_Setting__updateFolder.cStr;
      }
      // Stored in m_cCOFD for as long as it is shown, which blocks other folder actions and
      // closing.
      m_cCOFD = new CommonOpenFileDialog()
      {
        Title = App.g_ocTitle_Folder + acStr_do,
        InitialDirectory = rcStr_FolderName,
        IsFolderPicker = true, //フォルダ選択ダイアログにするための設定
      };

      using (var rcCOFD = m_cCOFD)
      {
        // Cancelling the picker only reports it, plays the switch-off sound and reactivates the
        // window; no list is touched.
        if (rcCOFD.ShowDialog() != CommonFileDialogResult.Ok)
        {
          set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Union__closed.cStr);
          m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
          m_cCOFD = null;

          active();
          return;
        }
        // Released before the add or edit runs, since that step calls active() and may show its
        // own messages.
        m_cCOFD = null;
        folder_New_Edit__Union(s32SelectedIndex, rcCOFD.FileName, bEdit);
      }
    }

    /// <summary>
    /// With nothing selected the new folder is appended with an empty start folder; with a
    /// selection it is inserted before the selected entry and the picker starts in that entry's
    /// folder.
    /// </summary>
    private void xaml_Button_Folder_New__OnClick(object sender, Win.RoutedEventArgs e)
    {
      if (m_cCOFD != null)
      {
        messageErrorOpened_COFD();
        return;
      }

      String rcStr_InitialDirectory = "";
      int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;
      if (xaml_ListBox_Folder.SelectedIndex < 0)
      {
        s32SelectedIndex = xaml_ListBox_Folder.Items.Count;
      }
      else
      {
        rcStr_InitialDirectory = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cStr_Folder;
      }

      xaml_Button_Folder_New_Edit__Union_OnClick(s32SelectedIndex, rcStr_InitialDirectory);
    }

    /// <summary>
    /// Deletes the selected folder from all three lists after an OK/Cancel question whose default
    /// is Cancel; no selection or Cancel only gives feedback and changes nothing.
    /// </summary>
    private void xaml_ListBox_Folder_Delete__UnionSelected()
    {
      int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;

      if (s32SelectedIndex < 0)
      {
        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_Error);
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__upList.cStr);
        return;
      }
      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
      var MessageBoxResult_OK_CANCEL = MessageBox.Show("「 " + m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cStr_Folder + clsLocalize.g_ocTexts_Setting__deleteQ.cStr,
                                                          App.g_ocTitle_Folder, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

      if (MessageBoxResult_OK_CANCEL == MessageBoxResult.Cancel)
      {
        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_Error);
        return;
      }

      set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__delete.cStrArgs(s32SelectedIndex.ToString()));

      m_rcMainWindow0.xaml_ListBox_Folder.Items.RemoveAt(s32SelectedIndex);
      // The main window re-lays itself out right after losing the row.
      m_rcMainWindow0.updateResize_Position();

      xaml_ListBox_Folder.Items.RemoveAt(s32SelectedIndex);
      m_rcDataMgr.acTorvevoFolder_OneData_List.RemoveAt(s32SelectedIndex);

      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
      m_bChanged = true;
    }

    private void xaml_Button_Folder_Edit__OnClick(object sender, Win.RoutedEventArgs e)
    {
      if (m_cCOFD != null)
      {
        messageErrorOpened_COFD();
        return;
      }

      int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;
      if (s32SelectedIndex < 0)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__upList.cStr, true);
        return;
      }

      String rcStr_FolderName = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cStr_Folder;
      xaml_Button_Folder_New_Edit__Union_OnClick(s32SelectedIndex, rcStr_FolderName, bEdit: true);
    }

    private void xaml_Button_Folder_Delete__OnClick(object sender, Win.RoutedEventArgs e)
    {
      if (m_cCOFD != null)
      {
        messageErrorOpened_COFD();
        return;
      }

      xaml_ListBox_Folder_Delete__UnionSelected();
    }


    /// <summary>
    /// Lets the user pick a background colour for the selected folder, starting from its current
    /// colour or from opaque white when it has none.
    /// </summary>
    private void xaml_Button_Folder_BgColor__OnClick(object sender, Win.RoutedEventArgs e)
    {
      int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;

      if (s32SelectedIndex < 0)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__upList.cStr, true);
        return;
      }

      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);


      t_cColorDialog.FullOpen = true;
      if (m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cSolidColorBrush_ARGB != null)
      {
        var rcColor = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cSolidColorBrush_ARGB.Color;
        t_cColorDialog.Color = System.Drawing.Color.FromArgb(rcColor.A, rcColor.R, rcColor.G, rcColor.B);
      }
      else
      {
        t_cColorDialog.Color = System.Drawing.Color.FromArgb(0xff, 0xff, 0xff, 0xff);
      }

      if (t_cColorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        Win.Media.Brush rcSolidColorBrush;
        // Choosing opaque white removes the colour: the stored brush and both TextBlock
        // backgrounds become null instead of holding a white brush.
        if (t_cColorDialog.Color.ToArgb() == System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF).ToArgb())//4294967295
        {
          var rcTextBlock = (TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex];
          var rcTextBlock1= (TextBlock)xaml_ListBox_Folder.Items[s32SelectedIndex];
          m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cSolidColorBrush_ARGB = null;
          rcSolidColorBrush = null;
          rcTextBlock1.Background = rcSolidColorBrush;
          rcTextBlock.Background = rcSolidColorBrush;
        }
        else
        {
          var rcTextBlock = (TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex];
          var rcTextBlock1 = (TextBlock)xaml_ListBox_Folder.Items[s32SelectedIndex];
          // One new brush is stored in the data entry and set on both TextBlocks, so all three
          // share the same object.
          rcSolidColorBrush = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cSolidColorBrush_ARGB = new System.Windows.Media.SolidColorBrush(
                                                                                          System.Windows.Media.Color.FromArgb(
                                                                                            t_cColorDialog.Color.A, t_cColorDialog.Color.R, t_cColorDialog.Color.G, t_cColorDialog.Color.B));

          rcTextBlock1.Background = rcSolidColorBrush;
          rcTextBlock.Background = rcSolidColorBrush;
        }
        // The status line reports the index and the A, R, G and B values of the chosen colour.
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__color.cStrArgs(
                                                                          s32SelectedIndex.ToString(),
                                                                          t_cColorDialog.Color.A.ToString(),
                                                                          t_cColorDialog.Color.R.ToString(),
                                                                          t_cColorDialog.Color.G.ToString(),
                                                                          t_cColorDialog.Color.B.ToString()));
        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
        m_bChanged = true;
      }
    }
    /// <summary>
    /// Copies the background of the folder above onto the selected one; index 0 is refused because
    /// there is nothing above. The brush is read from the main window's list box, and a missing
    /// background copies as null.
    /// </summary>
    private void xaml_Button_Folder_BgColor_up__OnClick(object sender, Win.RoutedEventArgs e)
    {
      int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;

      if (s32SelectedIndex < 0)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__upList.cStr, true);
        return;
      }
      if (s32SelectedIndex == 0)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__upLimit.cStr, true);
        return;
      }

      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);

      var rcTextBlock = (TextBlock)               m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex];
      var rcTextBlock1= (TextBlock)               xaml_ListBox_Folder.Items[s32SelectedIndex];
      var rcSolidColorBrush = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cSolidColorBrush_ARGB 
                            = (SolidColorBrush)   ((TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex - 1]).Background;
      rcTextBlock1.Background = rcSolidColorBrush;
      rcTextBlock.Background = rcSolidColorBrush;

      set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__upColor.cStrArgs(s32SelectedIndex.ToString()));
      m_bChanged = true;
    }
    /// <summary>
    /// Copies the background of the folder below onto the selected one; the last index is refused
    /// because there is nothing below.
    /// </summary>
    private void xaml_Button_Folder_BgColor_down__OnClick(object sender, Win.RoutedEventArgs e)
    {
      int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;

      if (s32SelectedIndex < 0)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__upList.cStr, true);
        return;
      }
      if (s32SelectedIndex == xaml_ListBox_Folder.Items.Count - 1)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__downLimit.cStr, true);
        return;
      }

      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);


      var rcTextBlock = (TextBlock)               m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex];
      var rcTextBlock1= (TextBlock)               xaml_ListBox_Folder.Items[s32SelectedIndex];
      var rcSolidColorBrush = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cSolidColorBrush_ARGB
                            = (SolidColorBrush)   ((TextBlock)m_rcMainWindow0.xaml_ListBox_Folder.Items[s32SelectedIndex + 1]).Background;
      rcTextBlock1.Background = rcSolidColorBrush;
      rcTextBlock.Background = rcSolidColorBrush;

      set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__downColor.cStrArgs(s32SelectedIndex.ToString()));
      m_bChanged = true;
    }

    /// <summary>
    /// Enter edits the selected folder through the picker and Delete deletes it, unless the picker
    /// is already open.
    /// </summary>
    private void xaml_ListBox_Folder__PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (m_cCOFD != null)
      {
        messageErrorOpened_COFD();
        return;
      }

      switch (e.Key)
      {
      case Key.Return:
        {

          int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;
          // Assumes Enter only arrives with a selected row; a negative index trips the assertion.
          clskMs.SUPER_ASSERT(0 <= s32SelectedIndex, "s32SelectedIndex が マイナス");
          String rcStr_FolderName = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cStr_Folder;
          xaml_Button_Folder_New_Edit__Union_OnClick(s32SelectedIndex, rcStr_FolderName, bEdit: true);
        }
        break;
      case Key.Delete:
        xaml_ListBox_Folder_Delete__UnionSelected();
        break;
      }
    }

    /// <summary>
    /// A double click opens the picker to edit the selected folder, like Enter.
    /// </summary>
    private void xaml_ListBox_Folder__MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      if (m_cCOFD != null)
      {
        messageErrorOpened_COFD();
        return;
      }

      {
        int s32SelectedIndex = xaml_ListBox_Folder.SelectedIndex;
        clskMs.SUPER_ASSERT(0 <= s32SelectedIndex, "s32SelectedIndex が マイナス");
        String rcStr_FolderName = m_rcDataMgr.acTorvevoFolder_OneData_List[s32SelectedIndex].m_cStr_Folder;
        xaml_Button_Folder_New_Edit__Union_OnClick(s32SelectedIndex, rcStr_FolderName, bEdit: true);
      }
    }

    /// <summary>
    /// Appends each dropped folder at the end without opening the picker. The first dropped item
    /// that is not a folder stops the loop with an error, and folders before it in the same drop
    /// stay added.
    /// </summary>
    private void xaml_ListBox_Folder__Drop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        string[] aCmdParams = (string[])e.Data.GetData(DataFormats.FileDrop);
        foreach (string param in aCmdParams)
        {
          if (clskFile.g_isFolder(param) == false)
          {
            set_xaml_TextBlock_Message_Text(App.g_ocTitle_Folder + clsLocalize.g_ocTexts_Setting__onlyFolderDaD.cStr, true);
            return;
          }

          folder_New_Edit__Union(xaml_ListBox_Folder.Items.Count, param);
        }
      }
     }

    /// <summary>
    /// Toggles sorting of the launcher list, rebuilds it, and switches the button's colour and
    /// label to match; refused while the launcher editor is open, since its index refers to the
    /// current view.
    /// </summary>
    private void xaml_Button_Launcher_Sort__OnClick(object sender, RoutedEventArgs e)
    {
      if(m_cLauncherEditWindow2 != null)
      {
        messageErrorOpened_LauncherEditWindow2();
        return;
      }
      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);

      m_bLauncherSort = !m_bLauncherSort;
      LauncherSort_Update_ListBoxItems();
      if (m_bLauncherSort)
      {
        xaml_Button_Launcher_Sort.Background = Win.Media.Brushes.DarkTurquoise;
        xaml_Button_Launcher_Sort.Content = clsLocalize.g_ocTexts_Setting__sortUse.cStr;
      }
      else
      {
        xaml_Button_Launcher_Sort.Background = m_ocSortButtonColor;
        xaml_Button_Launcher_Sort.Content = clsLocalize.g_ocTexts_Setting__sort.cStr;
      }
    }

    /// <summary>
    /// Rebuilds the launcher list box from the data list in data order. With sorting on, a
    /// SortDescription with an empty property name sorts by each item itself, which here is the
    /// command string, in ascending order.
    /// </summary>
    void LauncherSort_Update_ListBoxItems()
    {
      xaml_ListBox_Launcher.Items.Clear();
      xaml_ListBox_Launcher.Items.SortDescriptions.Clear();

      foreach (var v in m_rcDataMgr.acTorvevoLauncher_OneData_List)
      {
        xaml_ListBox_Launcher.Items.Add(v.m_cStr_Command);
      }

      if (m_bLauncherSort)
      {
        xaml_ListBox_Launcher.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
      }
    }

    /// <summary>
    /// Turns a list box index into a data-list index. Unsorted, the two are equal; sorted, the
    /// first data entry whose command equals the shown text is used. Example: data [b, a] is shown
    /// as [a, b], so view index 0 ("a") maps to data index 1. With duplicate commands the first
    /// match is returned.
    /// </summary>
    void LauncherSort_SelectedIndex( ref int rs32SelectedIndex)
    {

      if (0 <= rs32SelectedIndex)
      {
        if (m_bLauncherSort)
        {
          String rcStr_Command = xaml_ListBox_Launcher.Items[rs32SelectedIndex].ToString();
          int s32_i = 0;
          for (; s32_i < m_rcDataMgr.acTorvevoLauncher_OneData_List.Count; s32_i++)
          {

            if (m_rcDataMgr.acTorvevoLauncher_OneData_List[s32_i].m_cStr_Command == rcStr_Command)
            {
              break;
            }
          }
          rs32SelectedIndex = s32_i;
        }
      }
    }

    /// <summary>
    /// Opens the launcher edit window for a data index (-1 for a new entry), passing any pending
    /// command and clearing it so it is used once; the window is owned by this one so it stays on
    /// top of it.
    /// </summary>
    void xaml_Button_Launcher_New_Edit__Union_OnClick(ref int rs32SelectedIndex)
    {
      if(m_cLauncherEditWindow2 != null)
      {
        messageErrorOpened_LauncherEditWindow2();        
        return;        
      }
      LauncherSort_SelectedIndex(ref rs32SelectedIndex);

      if(m_cLauncherEditWindow2 == null)
      {
        m_cLauncherEditWindow2 = new LauncherEditWindow2(rs32SelectedIndex, cStrNewCommand: m_cStrNewCommand, cStrNewFullPath: "");
        m_cLauncherEditWindow2.Owner = Win.Window.GetWindow(this); 
        m_cStrNewCommand = "";
      }
      m_cLauncherEditWindow2.active();

      // "-" marks that the editor is open; active() swaps it back to the default explanation
      // later.
      set_xaml_TextBlock_Message_Text("-");
      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_TurnOn);
    }
    /// <summary>
    /// -1 asks the editor for a new launcher entry.
    /// </summary>
    private void xaml_Button_Launcher_New__OnClick(object sender, Win.RoutedEventArgs e)
    {
      int s32SelectedIndex = -1;
      xaml_Button_Launcher_New_Edit__Union_OnClick( ref s32SelectedIndex );
    }

    /// <summary>
    /// Edits the selected launcher; refused with an error when nothing is selected or an editor is
    /// already open.
    /// </summary>
    private void xaml_Button_Launcher_Edit__OnClick(object sender, Win.RoutedEventArgs e)
    {
      if(m_cLauncherEditWindow2 != null)
      {
        messageErrorOpened_LauncherEditWindow2();
        return;
      }

      int s32SelectedIndex = xaml_ListBox_Launcher.SelectedIndex;
      if (s32SelectedIndex < 0)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Setting__downList.cStr, true);
        return;
      }
      xaml_Button_Launcher_New_Edit__Union_OnClick( ref s32SelectedIndex );
    }
    void messageErrorOpened_LauncherEditWindow2()
    {
      set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Setting__openedWindow2.cStr, true);
    }

    /// <summary>
    /// Deletes the selected launcher after an OK/Cancel question whose default is Cancel; the view
    /// index is first mapped to a data index so the right entry is removed when sorting is on.
    /// </summary>
    private void xaml_ListBox_Launcher_Delete__UnionSelected()
    {
      if(m_cLauncherEditWindow2 != null)
      {
        messageErrorOpened_LauncherEditWindow2();
        return;
      }

      int s32SelectedIndex = xaml_ListBox_Launcher.SelectedIndex;

      if (s32SelectedIndex < 0)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Setting__downList.cStr, true);
        return;
      }

      LauncherSort_SelectedIndex( ref s32SelectedIndex );
      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
      
      var MessageBoxResult_OK_CANCEL = MessageBox.Show("「 " + m_rcDataMgr.acTorvevoLauncher_OneData_List[s32SelectedIndex].m_cStr_Command + clsLocalize.g_ocTexts_Setting__deleteQ.cStr,
                                                          App.g_ocTitle_Launcher, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

      if (MessageBoxResult_OK_CANCEL == MessageBoxResult.Cancel)
      {
        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_Error);
        return;
      }

      set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Setting__delete2.cStrArgs( s32SelectedIndex.ToString() , m_rcDataMgr.acTorvevoLauncher_OneData_List[s32SelectedIndex].m_cStr_Command));

      m_rcMainWindow0.updateResize_Position();

      xaml_ListBox_Launcher.Items.RemoveAt(s32SelectedIndex);
      m_rcDataMgr.acTorvevoLauncher_OneData_List.RemoveAt(s32SelectedIndex);

      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
      // The rebuild restores the list box to data order and the current sort setting after the
      // removal.
      LauncherSort_Update_ListBoxItems();
      m_bChanged = true;
    }
    private void xaml_Button_Launcher_Delete__OnClick(object sender, RoutedEventArgs e)
    {
      xaml_ListBox_Launcher_Delete__UnionSelected();
    }

    /// <summary>
    /// Enter edits the selected launcher and Delete deletes it.
    /// </summary>
    private void xaml_ListBox_Launcher__PreviewKeyDown(object sender, KeyEventArgs e)
    {
      switch (e.Key)
      {
      case Key.Return:
        {
          int s32SelectedIndex = xaml_ListBox_Launcher.SelectedIndex;
          clskMs.SUPER_ASSERT(0 <= s32SelectedIndex, "s32SelectedIndex が マイナス");

          xaml_Button_Launcher_New_Edit__Union_OnClick(ref s32SelectedIndex);
        }
        break;
      case Key.Delete:
        xaml_ListBox_Launcher_Delete__UnionSelected();
        break;
      }
    }

    /// <summary>
    /// A double click edits the selected launcher, like Enter; a negative index trips the
    /// assertion.
    /// </summary>
    private void xaml_ListBox_Launcher__MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      {
        int s32SelectedIndex = xaml_ListBox_Launcher.SelectedIndex;
        clskMs.SUPER_ASSERT(0 <= s32SelectedIndex, "s32SelectedIndex が マイナス");

        xaml_Button_Launcher_New_Edit__Union_OnClick(ref s32SelectedIndex);
      }
    }

    /// <summary>
    /// Only the first dropped path is used. If no editor is open, a new one is created for it, with
    /// the command defaulting to the file name without extension for a file and to an empty text
    /// otherwise; an editor that is already open is just brought forward.
    /// </summary>
    private void xaml_ListBox_Launcher__Drop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        string[] aCmdParams = (string[])e.Data.GetData(DataFormats.FileDrop);
        foreach (string rcFullPath in aCmdParams)
        {

          if(m_cLauncherEditWindow2 == null)
          {
            String rcStr_Command = "";
            if (clskFile.g_isFile(rcFullPath))
            {
              rcStr_Command = clskFile.g_getOnlyFileNameWithoutExt(rcFullPath);
            }
            m_cLauncherEditWindow2 = new LauncherEditWindow2(    -1
                                                                  , cStrNewCommand: rcStr_Command
                                                                  , cStrNewFullPath: rcFullPath
                                                                  );
            m_cLauncherEditWindow2.Owner = Win.Window.GetWindow(this); 
            
          }
          m_cLauncherEditWindow2.active();
          break;
        }
      }
    }

    /// <summary>
    /// Writes the check box state into the application's sound setting; the switch-off sound plays
    /// only when sound is turned on.
    /// </summary>
    private void xaml_CheckBox_Sound__Click(object sender, Win.RoutedEventArgs e)
    {
      clskMs.SUPER_ASSERT(xaml_CheckBox_Sound.IsChecked != null, "CheckBox が NULL");
      m_rcApp.m_bPlaySound = xaml_CheckBox_Sound.IsChecked.Value;
      m_bChanged = true;
      if (m_rcApp.m_bPlaySound)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle + clsLocalize.g_ocTexts_Setting__soundOn.cStr);
        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOff);
      }
      else
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle + clsLocalize.g_ocTexts_Setting__soundOff.cStr);
      }
    }

    /// <summary>
    /// allLogClear reports whether there was anything to clear; false is shown as an error.
    /// </summary>
    private void xaml_Button_AllLogClear__OnClick(object sender, Win.RoutedEventArgs e)
    {
      if (m_rcMainWindow0.allLogClear())
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle + clsLocalize.g_ocTexts_Setting__deleteLog.cStr);
        m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
      }
      else
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle + clsLocalize.g_ocTexts_Setting__noLog.cStr, true);
      }
    }

    /// <summary>
    /// A negative index, which occurs when the selection is cleared, is ignored; otherwise the
    /// index becomes the language value and all texts are refreshed.
    /// </summary>
    private void xaml_ComboBox_Language__SelectionChanged(object sender, Win.Controls.SelectionChangedEventArgs e)
    {
      var index = xaml_ComboBox_Language.SelectedIndex;
      if(index < 0)
      {
        return;
      }
      clsLocalize.g_s32Language = index;
      updateLocalize();
      m_rcApp.playSound(m_rcApp.m_cSoundPlayer_SwitchOn);
      m_bChanged = true;
    }

    /// <summary>
    /// Called when the launcher editor closes: drops the reference so launcher actions and closing
    /// are allowed again, shows the closed message only if nothing has changed, and reactivates the
    /// main window without a change flag.
    /// </summary>
    public void LauncherEditWindow2_closed()
    {
      if(m_bChanged == false)
      {
        set_xaml_TextBlock_Message_Text(App.g_ocTitle_Launcher + clsLocalize.g_ocTexts_Union__closed.cStr);
      }
      m_cLauncherEditWindow2 = null;
      m_rcMainWindow0.activeWindow0(false);
    }
  }
}
