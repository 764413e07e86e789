/*
 * Hosts a tray-resident WPF app that allows one copy per user. The constructor checks for other
 * copies, prepares save data, adds a startup shortcut, builds the tray icon and menu, starts a
 * global keyboard hook, and loads sound effects, in that order. setShortCutKey stores a
 * user-chosen key as a virtual-key code. The hook handler compares each key press with that code
 * to show or hide the main window. Tray clicks and menu items play sounds and either drive the
 * main window or start external processes, and OnExit releases the tray icon, the hook and the
 * sound players.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Management;
using System.Media;
using kLib;
using System.Windows.Input;
using System.Drawing.Drawing2D;
using DrawingPoint = System.Drawing.Point;
using System.Windows.Interop;

namespace CyroNix
{
	public partial class App : System.Windows.Application
	{
		public static string g_ocTitle          = "Torvevo🥴Torvevo";
		public static string g_ocTitle_Folder   = "Torvevo📁Folder";
		public static string g_ocTitle_Launcher = "Torvevo🎮Launcher";
		/// <summary>
		/// Relative name that TaskTrayMenuClick_Manual appends to the executable's folder to build
		/// the full path it opens.
		/// </summary>
		public static string g_ocManFileName    = ".\\CyroNix manual.pdf";
		public static string g_cStrMachineName  = System.Environment.MachineName;
		/// <summary>
		/// isSingleInstance compares this name with each process owner, so copies run by other
		/// users are not counted.
		/// </summary>
		public static string g_cStrUserName     = System.Environment.UserName;

		private NotifyIcon m_cNotifyIcon_taskTray;
		public static string g_ocExeFileName;
		private string m_cStrCyroNixName;
		public static FileSystemInfo g_cFileSystemInfo;
		public static string g_ocStrApli_Version;
		public static string g_ocStrApli_VerVersion;
		public static Assembly g_orcAssembly;

		public bool m_bPlaySound = true;

		/// <summary>
		/// Virtual-key code of the hotkey that KeyboardHook_KeyDownEvent compares with. It stays -1
		/// until setShortCutKey accepts a key.
		/// </summary>
		private int m_s32PushKey = -1;
		private int m_s32PushKey_SystemWindowsInputKey_save = -1;
		private string m_cString_keys = "";

		/// <summary>
		/// Cleared by the first App_Activated, so its one-time setup runs once.
		/// </summary>
		private bool m_b1StActive = true;

		private clsDataMgr m_cDataMgr = new clsDataMgr();

		clskKeyboardHook m_cKeyboardHook = new kLib.clskKeyboardHook();
		
		private clsLocalize m_cLocalize = new clsLocalize();

		/// <summary>
		/// Assembly data is read first because isSingleInstance needs g_ocExeFileName and
		/// intoTaskTray needs m_cStrCyroNixName. initSound runs last, so the sound players are
		/// still null during the earlier steps, and playSound ignores null players.
		/// </summary>
		public App()
		{
			g_orcAssembly       = Assembly.GetExecutingAssembly();// ✅️プロジェクトのプロパティで【アセンブリ名】を変更するとこの値を書き換え
			m_cStrCyroNixName = g_orcAssembly.GetName().Name;// ✅️プロジェクトのプロパティで【アセンブリ名】を変更するとこの値は未テスト
			g_ocExeFileName     = m_cStrCyroNixName + ".exe";
			g_cFileSystemInfo   = new FileInfo(g_orcAssembly.Location);
			g_ocStrApli_Version = g_orcAssembly.GetName().Version.ToString();
			g_ocStrApli_VerVersion = "Ver" + g_ocStrApli_Version;

			// If another copy is found, the app shows the warning and ends with exit code 1 before
			// any tray icon or hook is created.
			if(isSingleInstance() == false)// CyroNixが 複数起動 しているなら
			{
				kLib.clskMs.SUPER_WARNING(false, 0x14509990, "このアプリケーションは複数起動でけへんで\nThis software cannot be launched more than once.");
				System.Environment.Exit(1);
				return;
			}

			m_cDataMgr.initSaveData();// Mainウィンドウを生成する前にデータを作っておく

			createShortCut();

			intoTaskTray();

			// KeyUp/KeyDownイベントの受信を開始する
			m_cKeyboardHook.KeyDownEvent += new kLib.clskKeyboardHook.KeyEventHandler(KeyboardHook_KeyDownEvent);
			// From here on, every key press reaches KeyboardHook_KeyDownEvent until OnExit calls
			// UnHook.
			m_cKeyboardHook.Hook();

			initSound();
		}

		/// <summary>
		/// Loads the icon from the app's "Icon.ico" resource, and builds the context menu in the
		/// order items are added, using clsLocalize texts.
		/// </summary>
		private void intoTaskTray()
		{
			System.IO.Stream   imgStream = System.Windows.Application.GetResourceStream(new Uri("Icon.ico", System.UriKind.Relative)).Stream;
			string toolTipText = m_cStrCyroNixName + " (" + g_ocStrApli_VerVersion + ")";
			System.Windows.Forms.ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			// The manual item's text starts with the app name and version, the same string used as
			// the tooltip.
			contextMenuStrip.Items.Add(toolTipText + clsLocalize.g_ocTexts_TaskTray__manual.cStr, null, TaskTrayMenuClick_Manual);
			contextMenuStrip.Items.Add(clsLocalize.g_ocTexts_TaskTray__setting.cStr, null, TaskTrayMenuClick_SettingWindow);
			contextMenuStrip.Items.Add(clsLocalize.g_ocTexts_TaskTray__installFolder.cStr, null, TaskTrayMenuClick_InstallFolder);
			contextMenuStrip.Items.Add(clsLocalize.g_ocTexts_TaskTray__updateUrl.cStr, null, TaskTrayMenuClick_UpdateUrl);
			contextMenuStrip.Items.Add(clsLocalize.g_ocTexts_TaskTray__TwitterUrl.cStr, null, TaskTrayMenuClick_BugRepoUrl);
			contextMenuStrip.Items.Add(m_cStrCyroNixName + clsLocalize.g_ocTexts_TaskTray__exit.cStr, null, TaskTrayMenuClick_Exit);
			contextMenuStrip.BringToFront();
			m_cNotifyIcon_taskTray = new NotifyIcon()
			{
				Visible     = true,
				Icon        = new Icon(imgStream),
				Text        = toolTipText,
				ContextMenuStrip = contextMenuStrip,
			};
			// MouseClick fires for every button, so a right click also plays the sound in
			// NotifyIcon_Click.
			m_cNotifyIcon_taskTray.MouseClick += new System.Windows.Forms.MouseEventHandler(NotifyIcon_Click);
		}

		/// <summary>
		/// Only a left click brings the main window forward, but the switch-on sound plays for any
		/// button.
		/// </summary>
		private void NotifyIcon_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Left)
			{
				((MainWindow0)this.MainWindow).activeWindow0(false);
			}

			playSound(m_cSoundPlayer_SwitchOn);
		}

		private void TaskTrayMenuClick_Manual(object sender, EventArgs e)
		{
			Process           p = new Process();
			// The manual's full path is the executable's folder, from g_copyFolderName, followed
			// by g_ocManFileName.
			p.StartInfo.FileName = kLib.clskString.g_copyFolderName(g_cFileSystemInfo.FullName) + g_ocManFileName;// ✅️デフォルト設定で起ち上がるアプリケーションでは起ち上げられない
			try
			{
				playSound(m_cSoundPlayer_SwitchOn);
				p.Start();
			}
			catch (Exception ex)
			{
				// The warning shows the exception text together with the path that failed to
				// start.
				kLib.clskMs.SUPER_WARNING(false, 0x14509968, ex.Message + "\n" + p.StartInfo.FileName);
			}
		}

		private void TaskTrayMenuClick_SettingWindow(object sender, EventArgs e)
		{
			MainWindow0  oc_mainWindows = (MainWindow0)this.MainWindow;
			oc_mainWindows.activeWindow0(false);
			// The main window is activated before the setting window is turned on.
			oc_mainWindows.turnOnSettingWindow1("", false);
		}

		private void TaskTrayMenuClick_InstallFolder(object sender, EventArgs e)
		{
			Process p = new Process();
			p.StartInfo.FileName  = "c:\\Windows\\explorer.exe";
			p.StartInfo.Arguments = kLib.clskString.g_copyFolderName(g_cFileSystemInfo.FullName);
			// When activeExplorer returns true for the install folder, the method stops there, and
			// neither a new Explorer process nor the sound is started.
			if( ((MainWindow0)this.MainWindow).activeExplorer(p.StartInfo.Arguments) ) return;

			try
			{
				playSound(m_cSoundPlayer_SwitchOn);
				p.Start();
			}
			catch (Exception ex)
			{
				kLib.clskMs.SUPER_WARNING(false, 0x14509969, ex.Message + "\n" + p.StartInfo.FileName);
			}
		}
    
		/// <summary>
		/// Passes the address to Process.Start, which opens it with the system's default handler.
		/// Any failure is reported in a warning.
		/// </summary>
		private void TaskTrayMenuClick_UpdateUrl(object sender, EventArgs e)
		{
			Process p = new Process();
			p.StartInfo.FileName = "https://updates.example/2024/01/cyronixwindows.html";
			try
			{
				playSound(m_cSoundPlayer_SwitchOn);
				p.Start();
			}
			catch (Exception ex)
			{
				kLib.clskMs.SUPER_WARNING(false, 0x14509968, ex.Message + "\n" + p.StartInfo.FileName);
			}
		}

		/// <summary>
		/// Opens the address the same way as TaskTrayMenuClick_UpdateUrl.
		/// </summary>
		private void TaskTrayMenuClick_BugRepoUrl(object sender, EventArgs e)
		{
			Process p = new Process();
			p.StartInfo.FileName = "https://twitter.com/ExampleAuthor";
			try
			{
				playSound(m_cSoundPlayer_SwitchOn);
				p.Start();
			}
			catch (Exception ex)
			{
				kLib.clskMs.SUPER_WARNING(false, 0x14509968, ex.Message + "\n" + p.StartInfo.FileName);
			}
		}

		private void TaskTrayMenuClick_Exit(object sender, EventArgs e)
		{
			playSound(m_cSoundPlayer_SwitchOn);
			// Cancel is the default button, so pressing Enter or closing the box keeps the app
			// running and plays the switch-off sound.
			if( System.Windows.MessageBox.Show(m_cStrCyroNixName + clsLocalize.g_ocTexts_TaskTray__exitQ.cStr, g_ocTitle, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel) == MessageBoxResult.Cancel )
			{
				playSound(m_cSoundPlayer_SwitchOff);
				return;
			}

			// Shutdown ends the application, and the cleanup runs in OnExit.
			Shutdown();
		}

		private void createShortCut()
		{
			// スタートアップにショートカット登録する処理

			// スタートアップファイルの保存先
			string _shortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + @"\" + m_cStrCyroNixName + ".lnk";
			// 重複登録防止処理
			if (File.Exists(_shortcutPath))
			{
				// An existing shortcut with this name is left as it is, and its target is not
				// rewritten.
				return;
			}
            
			// スタートアップのリンク先
			string exeFilePath = g_cFileSystemInfo.FullName; // CyroNixWindows.exeの実行ファイル名を取得

			// Looks up a COM class by its CLSID, creates it, and uses its CreateShortcut method
			// through dynamic late binding.
			Type shell32Type = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));

			dynamic shell = Activator.CreateInstance(shell32Type);
			dynamic shortcut = shell.CreateShortcut(_shortcutPath);

			shortcut.TargetPath = exeFilePath;
			// The ",0" suffix selects the first icon resource inside the executable.
			shortcut.IconLocation = exeFilePath + ",0"; // 任意のアイコンを指定
			shortcut.WorkingDirectory = kLib.clskString.g_copyFolderName(exeFilePath); // フォルダパスだけを保存する
			shortcut.Save();
        
			// Releases both COM objects at once instead of waiting for garbage collection.
			Marshal.FinalReleaseComObject(shortcut);
			Marshal.FinalReleaseComObject(shell);
		}

		/// <summary>
		/// Queries WMI for processes named g_ocExeFileName and counts those owned by the current
		/// user. GetOwner returns 0 on success and fills owner[0] with the user name. For example,
		/// two copies run by the same user give a count of 2, and the method returns false.
		/// </summary>
		private bool isSingleInstance()
		{
			int s32ProcessCount = 0;

			string query = "Select * from Win32_Process Where Name = \"" + g_ocExeFileName + "\"";

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
			foreach (System.Management.ManagementObject process in searcher.Get())
			{
				string[] owner = new string[]{string.Empty, string.Empty};
				if (Convert.ToInt32(process.InvokeMethod("GetOwner", owner)) == 0 && owner[0] == g_cStrUserName){        
					s32ProcessCount++;
				}
			}
            
			return (s32ProcessCount == 1);// このexeが1つだけ起動しているなら　この1つはこのアプリケーション自身
		}

		public bool bPlaySound
		{
			get { return m_bPlaySound; }
			set { m_bPlaySound = value; }
		}

		/// <summary>
		/// Each sound file is optional. A file that is missing leaves its player null, and
		/// playSound then skips it. The TurnOn sound plays once, after all four files have been
		/// checked.
		/// </summary>
		private void initSound()
		{
			string ocExeDir = System.IO.Path.GetDirectoryName(App.g_orcAssembly.Location);

			{
				string ocTrg = ocExeDir + ".\\kk_se_switchOn_000.wav";
				if (System.IO.File.Exists(ocTrg))
				{
					m_cSoundPlayer_SwitchOn = new SoundPlayer(ocTrg);
				}
			}
			{
				string ocTrg = ocExeDir + ".\\kk_se_click_000.wav";
				if (System.IO.File.Exists(ocTrg))
				{
					m_cSoundPlayer_SwitchOff = new SoundPlayer(ocTrg);
				}
			}
			{
				string ocTrg = ocExeDir + ".\\kk_se_click_001.wav";
				if (System.IO.File.Exists(ocTrg))
				{
					m_cSoundPlayer_TurnOn = new SoundPlayer(ocTrg);
				}
			}
			{
				string ocTrg = ocExeDir + ".\\kk_se_heal_000.wav";
				if (System.IO.File.Exists(ocTrg))
				{
					m_cSoundPlayer_Error = new SoundPlayer(ocTrg);
				}
			}
			
			playSound(m_cSoundPlayer_TurnOn);
		}

		public SoundPlayer m_cSoundPlayer_SwitchOn { get; private set; }
		public SoundPlayer m_cSoundPlayer_SwitchOff { get; private set; }
		public SoundPlayer m_cSoundPlayer_TurnOn { get; private set; }
		public SoundPlayer m_cSoundPlayer_Error { get; private set; }

		/// <summary>
		/// Sound plays only when m_bPlaySound is true and the player exists. SoundPlayer.Play
		/// returns without waiting for playback to finish.
		/// </summary>
		public void playSound(SoundPlayer rcSoundPlayer)
		{
			if (m_bPlaySound)
			{
				if( rcSoundPlayer != null )
				{
					rcSoundPlayer.Play();
				}
			}
		}

		/// <summary>
		/// Uses the same guard as playSound, so no Stop call is made while sound is turned off.
		/// </summary>
		public void stopSound(SoundPlayer rcSoundPlayer)
		{
			if (m_bPlaySound)
			{
				if( rcSoundPlayer != null )
				{
					rcSoundPlayer.Stop();
				}
			}
		}

		private void disposeSound()
		{
			if(m_cSoundPlayer_SwitchOn != null) m_cSoundPlayer_SwitchOn.Dispose();
			if(m_cSoundPlayer_SwitchOff != null) m_cSoundPlayer_SwitchOff.Dispose();
			if(m_cSoundPlayer_TurnOn != null) m_cSoundPlayer_TurnOn.Dispose();
			if(m_cSoundPlayer_Error != null) m_cSoundPlayer_Error.Dispose();
		}

		/// <summary>
		/// Only the keys listed below are accepted. For an unlisted key, rcStrPushedKey keeps
		/// whatever the caller passed in, so only a null input leaves the stored hotkey unchanged.
		/// For example, Key.F1 sets "F1", and then its virtual-key code is stored and handed to the
		/// hook.
		/// </summary>
		public void setShortCutKey(int s32SystemWindowsInputKey, ref string rcStrPushedKey)
		{
			Key _key = (Key)s32SystemWindowsInputKey;
			switch(_key)
			{
				case Key.Pause:        rcStrPushedKey = _key.ToString(); break;// Break
				case Key.Prior:        rcStrPushedKey = _key.ToString(); break;// PageUp
				case Key.Next:         rcStrPushedKey = _key.ToString(); break;// PageDown
				case Key.End:          rcStrPushedKey = _key.ToString(); break;// End
				case Key.Home:         rcStrPushedKey = _key.ToString(); break;// Home
				case Key.Snapshot:     rcStrPushedKey = _key.ToString(); break;// PrintScreen
				case Key.Insert:       rcStrPushedKey = _key.ToString(); break;// Ins
				case Key.Delete:       rcStrPushedKey = _key.ToString(); break;// Del
				case Key.Apps:         rcStrPushedKey = _key.ToString(); break;// コンテキストメニュー
				// The two IME keys get fixed Japanese labels instead of their enum names.
				case Key.ImeNonConvert:rcStrPushedKey = "無変換"; break;       // 無変換
				case Key.ImeConvert:   rcStrPushedKey = "変換"; break;         // 変換
				case Key.F1:           rcStrPushedKey = _key.ToString(); break;// F1
				case Key.F2:           rcStrPushedKey = _key.ToString(); break;// F2
				case Key.F3:           rcStrPushedKey = _key.ToString(); break;// F3
				case Key.F4:           rcStrPushedKey = _key.ToString(); break;// F4
				case Key.F5:           rcStrPushedKey = _key.ToString(); break;// F5
				case Key.F6:           rcStrPushedKey = _key.ToString(); break;// F6
				case Key.F7:           rcStrPushedKey = _key.ToString(); break;// F7
				case Key.F8:           rcStrPushedKey = _key.ToString(); break;// F8
				case Key.F9:           rcStrPushedKey = _key.ToString(); break;// F9
				case Key.F11:          rcStrPushedKey = _key.ToString(); break;// F11
				case Key.F12:          rcStrPushedKey = _key.ToString(); break;// F12
				case Key.Scroll:       rcStrPushedKey = _key.ToString(); break;// [ScrollLock]
				case Key.RightShift:   rcStrPushedKey = _key.ToString(); break;// RightShift
				case Key.RightCtrl:    rcStrPushedKey = _key.ToString(); break;// RightCtrl
			}

			if( rcStrPushedKey != null )
			{
				m_s32PushKey = KeyInterop.VirtualKeyFromKey(_key);
				// The same code is also assigned to the hook's s32DiscardKey.
				m_cKeyboardHook.s32DiscardKey = m_s32PushKey;
				// The WPF Key value is kept as well, so the s32PushKey_SystemWindowsInputKey_save
				// property can return it.
				m_s32PushKey_SystemWindowsInputKey_save = s32SystemWindowsInputKey;
				m_cString_keys = rcStrPushedKey;
			}
		}

		/// <summary>
		/// Toggles the main window when the hotkey is pressed. A hidden window is activated, and a
		/// visible, active window is deactivated. A window that is visible but not active is left
		/// unchanged.
		/// </summary>
		private void KeyboardHook_KeyDownEvent(object sender, clskKeyboardHook.clsKeyEventArg e)
		{
			MainWindow0 wnd_0 = (MainWindow0)this.MainWindow;
			if (e.m_s32KeyCode == m_s32PushKey)// ユーザが設定メニューで設定したキーが
			{
				if (wnd_0.Visibility == Visibility.Hidden)
				{				
					wnd_0.activeWindow0(false);
				}
				else if(wnd_0.IsActive == true)
				{
					wnd_0.deactiveWindow0();
				}
			}
		}

		/// <summary>
		/// Removes the tray icon first so no stale icon remains, then stops the keyboard hook and
		/// frees the sound players.
		/// </summary>
		protected override void OnExit(ExitEventArgs e)
		{
			m_cNotifyIcon_taskTray.Dispose();
			m_cKeyboardHook.UnHook();
			disposeSound();
		}

		/// <summary>
		/// On the first activation only, the main window is shown and positioned, and then the save
		/// data is analyzed.
		/// </summary>
		private void App_Activated(object sender, EventArgs e)
		{
			MainWindow0 wnd_0 = (MainWindow0)this.MainWindow;

			if (m_b1StActive)
			{
				wnd_0.activeWindow0(false);// SettingWindow他の非表示もかねて
				wnd_0.updateResize_Position();
				m_b1StActive = false;

				m_cDataMgr.analyzeData_CyroNix();
			}
		}

		/// <summary>
		/// Whenever the application loses focus, the main window is deactivated.
		/// </summary>
		private void App_Deactivated(object sender, EventArgs e)
		{
			((MainWindow0)this.MainWindow).deactiveWindow0();
		}

		/// <summary>
		/// Current hotkey as a virtual-key code, or -1 if none has been set.
		/// </summary>
		public int s32PushKey
		{
			get { return m_s32PushKey; }
		}

		public int s32PushKey_SystemWindowsInputKey_save
		{
			get { return m_s32PushKey_SystemWindowsInputKey_save; }
		}

		/// <summary>
		/// Display label of the current hotkey, as last set by setShortCutKey.
		/// </summary>
		public string cString_keys
		{
			get { return m_cString_keys; }
		}
	}
}
