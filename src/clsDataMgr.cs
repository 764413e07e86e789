/*
 * Keeps the program's settings and its folder and launcher lists in three plain-text save files,
 * one per machine and user, and moves them between those files and the running App, MainWindow0
 * and clsLocalize. Each file is written as a `//` header followed by blocks made of a `[tag]`
 * line, one or more value lines and three blank lines. The header is rebuilt from scratch by the
 * saveSaveDataUnion_* methods before every write. initSaveData must run once first: it writes
 * default files where none exist, then reads, strips and parses all three into shared state. After
 * that, saveSaveData rewrites whichever files its flags select from the in-memory lists. Values
 * that may contain `//` are stored with the full-width `／／` on save and turned back on load.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Text;

namespace CyroNix
{
    //----------
    public class clsDataMgr
    {

        //========== ユーザーMethod ==========

        //==================================================
        // コンストラクタ・デストラクタ
        public clsDataMgr()
        {
            //------------------------------
            // Singleton 【今回は、Singletonを作ってあげる必要あり】
            t_cSingletonInstance = this;

            //------------------------------
            // SaveFileName作成
            string ocStr_SaveFileName_ = ("SaveFile 【" + App.g_cStrMachineName + "】 【" + App.g_cStrUserName + "】 Torvevo");
            // The three file names share one prefix built from the machine name and the user name,
            // so each login on each machine gets its own set. For machine "HOST" and user "USER",
            // the first file is "SaveFile 【HOST】 【USER】 TorvevoTorvevo.txt", because the prefix
            // already ends in "Torvevo" and the suffix adds it again. The launcher file ends in
            // "Launcher.txt" and the folder file in "Folder.txt".
            m_cFile_CyroNix = new(ocStr_SaveFileName_ + "Torvevo.txt");
            m_cFile_TorvevoLauncher = new(ocStr_SaveFileName_ + "Launcher.txt");
            m_cFile_TorvevoFolder = new(ocStr_SaveFileName_ + "Folder.txt");
        }

        /// <summary>
        /// Returns the one instance that the constructor stored in t_cSingletonInstance. The
        /// constructor must therefore run before any caller uses RS(), or the assert fires. A
        /// second construction would silently replace the stored instance, and RS() would then
        /// return the newer object.
        /// </summary>
        public static clsDataMgr RS()
        {
            kLib.clskMs.SUPER_ASSERT(clsDataMgr.t_cSingletonInstance != null, 1766867237, "... not exsit Singleton");
            return t_cSingletonInstance;
        }

        //==================================================
        // SaveData構造は、Json形式のような{"Version":2,"Character":{"Weapon":"Sword","Name":"Player Name","Hp":10.53,"Mp":0,"Attack":122,"Defence":132}} とかだと、複雑すぎて、 一度プログラムのメモリへ貼ると、メモリの文字を編集するには改めて難しくなる。キーやバリュー数を増やそうと思った時に、そのメモリから作業が必要で、バグレスなプログラム実装は我慢が必要
        //
        // なので!!!
        //
        //     [項目(角括弧あり)]
        //     値
        //     改行*n
        //
        // の構造が、認知も高く、プログラムも単純で有利なので、この構造を使う。

        private void saveSaveDataUnion_CyroNix()
        {
            // The buffer is replaced rather than cleared, so whatever it held from the last read
            // or save is dropped. The capacity is 1048576 characters, and StringBuilder grows past
            // that if the content needs more. The caller appends the data blocks after this
            // header, and the header lines all start with `//` so they can be told apart from
            // data.
            m_cFile_CyroNix.rcBuffer_textFile = new StringBuilder(1048576); // 容量1MBで作成
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("// - CyroNix [共通] Save File (UTF-8) -");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//説明                                       記載例");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//開始(固定)                                 [key]");
            // The example value printed in the header is the Japanese-layout default as an
            // integer, whatever keyboard is active. The `[key]` block further down holds the key
            // actually in use.
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//切り替えキー(下記URL参照)                  " + m_os32DefaultKey_jp.ToString());
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//開始(固定)                                 [sound]");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//効果音                                     On or Off");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//開始(固定)                                 [clipboardCrLf]");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//クリップボードにフルパスコピー時に改行     On or Off");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//開始(固定)                                 [language]");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//言語設定                                   0=日本語(Japanese) or 1=大阪弁(Osaka dialect) or n=英語(English)");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//開始(固定)                                 [log]");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//各種ログ情報                               履歴内容");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//開始(固定)                                 [memo_width]");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//メモ内容                                   メモ欄含めた横幅");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//開始(固定)                                 [memo]");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//メモ内容                                   メモ内容");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//キーの詳細：System.Windows.Input.Key：https://learn.microsoft.com/ja-jp/dotnet/api/system.windows.input.key?view=windowsdesktop-7.0");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine("//[log]のURLについて：URLの // が StreamReader.ReadToEnd() で StringBuilder を使うとバグるので ／／ に変換して保存しています。下記手修正の際は注意");
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
            // The five blank lines separate the header from the first `[tag]` block. The parsers
            // search for tags from the start of the buffer, so this spacing only affects how the
            // file looks when opened by hand.
            m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
        }
        /// <summary>
        /// Builds only the header of the folder file into a fresh buffer. Each data block written
        /// after it is `[start]`, a full path, and a colour line that is either `0x` followed by
        /// eight hex digits in A, R, G, B order, or `-`.
        /// </summary>
        private void saveSaveDataUnion_TorvevoFolder()
        {
            m_cFile_TorvevoFolder.rcBuffer_textFile = new StringBuilder(1048576); // 容量1MBで作成
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("// - CyroNix [Folder機能] Save File (UTF-8) -");
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("//説明                                        記載例");
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("//━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("//開始(固定)                                  [start]");
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("//フルパス                                    C:\\Windows\\System32");
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("//(option)文字背景色(ARGB：16進数)            0x12345678 (無ければ -)");
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("//━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
        }
        /// <summary>
        /// Builds only the header of the launcher file into a fresh buffer. Each data block written
        /// after it is `[start]` followed by four lines: the command name, the path or URL, the
        /// working folder and the arguments. Either of the last two may be `-` to mean empty.
        /// </summary>
        private void saveSaveDataUnion_TorvevoLauncher()
        {
            m_cFile_TorvevoLauncher.rcBuffer_textFile = new StringBuilder(1048576); // 容量1MBで作成
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("// - CyroNix [Launcher機能] Save File (UTF-8) -");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//説明                                                      記載例");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//開始(固定)                                                [start]");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//任意のコマンド名                                          cal");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//拡張子を含むフルパス(相対パス)か開きたいフォルダー名      C:\\Windows\\System32\\calc.exe");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//(option)作業フォルダー                                    C:\\Windows\\System32\\ (指定しない場合は -)");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//(option)exe引数                                           k.txt (無ければ -)");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("//フルパスのURLについて：URLの // が StreamReader.ReadToEnd() で StringBuilder を使うとバグるので ／／ に変換して保存しています。下記手修正の際は注意");
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
            m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
        }
        /// <summary>
        /// Both defaults are stored as the integer value of a WPF Key, because the save file and
        /// App.setShortCutKey both work with that integer. The Japanese-layout default is used
        /// unless getDefaultKey sees a non-Japanese layout.
        /// </summary>
        private const int m_os32DefaultKey_jp = (int)Key.ImeNonConvert; // 無変換 倍角修飾キーが無いUSキーボードで、起動は面倒。なので、JP配列のデフォルト日本語キーを入れておく
        private const int m_os32DefaultKey_us = (int)Key.RightCtrl; // 右CtrlはUS-JPキーボードに有り

        /// <summary>
        /// Chooses the default activation key from the keyboard layout that is active when the
        /// method runs. The layout name comes from Windows Forms InputLanguage, even though the
        /// rest of the class uses WPF types.
        /// </summary>
        private int getDefaultKey()
        {
            int s32Key_ = m_os32DefaultKey_jp;

            // System.Windows.Forms.InputLanguage.CurrentInputLanguage.LayoutName で、アプリが起動時のキーボードはJP配列か確認  = "Japanese (Japan)"
            string ocStr_InputLanguage_CurrentInputLanguage_LayoutName_ = System.Windows.Forms.InputLanguage.CurrentInputLanguage.LayoutName;
            // The check is a plain substring test against both the English and the Japanese word,
            // so a layout name containing either keeps ImeNonConvert. For example, a name of "US"
            // contains neither word, so s32Key_ becomes RightCtrl.
            if (!ocStr_InputLanguage_CurrentInputLanguage_LayoutName_.Contains("Japanese") && !ocStr_InputLanguage_CurrentInputLanguage_LayoutName_.Contains("日本語"))
            {
                s32Key_ = m_os32DefaultKey_us;
            }

            return s32Key_;
        }

        /// <summary>
        /// Run this once at startup, before saveSaveData, because it fills the lists and sets
        /// m_rcApp, and the save path reads both. For each of the three files it first writes a
        /// default file if none exists, then always reads the file back and parses it. Because of
        /// that, the defaults go through the same parser as a file edited by hand. The lists are
        /// only appended to, so a second call would add every entry again.
        /// </summary>
        public void initSaveData()
        {
            //--------------------
            // Torvevo
            if (!m_cFile_CyroNix.exist_File())
            {
                // On first run the settings file gets `[key]`, `[sound]`, `[clipboardCrLf]` and
                // `[language]` in the same order that analyzeData_CyroNix searches for them. The
                // parser finds each tag only after the previous one, so this order must not
                // change.
                saveSaveDataUnion_CyroNix();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[key]");
                // The key is chosen from the keyboard layout right now, not taken from the `_jp`
                // constant shown in the header. On a non-Japanese layout, the first file therefore
                // stores RightCtrl.
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine(getDefaultKey().ToString());
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();

                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[sound]");
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("On");
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();

                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[clipboardCrLf]");
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("On");
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();

                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[language]");
                // The language value is whatever clsLocalize.g_s32Language holds before any file
                // has been read. On first run, the parse that follows simply reads back that same
                // value.
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine(clsLocalize.g_s32Language.ToString());
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();

                // [memo]は値が無いので、無しにしている

                m_cFile_CyroNix.write_textFile();
            }
            // The order of these three calls matters. The file must be loaded into
            // rcBuffer_textFile before the header comments are stripped, and analyzeData_CyroNix
            // then parses the stripped buffer.
            m_cFile_CyroNix.read_textFile();
            m_cFile_CyroNix.cutComment_textFile();
            analyzeData_CyroNix();

            //--------------------
            // TorvevoFolder
            if (!m_cFile_TorvevoFolder.exist_File())
            {
                saveSaveDataUnion_TorvevoFolder();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("[start]");
                // The three default folder entries are built from the user profile path at first
                // run, so they hold that user's absolute paths. All of them use the colour
                // 0xffcccccc, which is alpha ff and each of R, G and B equal to cc (204).
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + "\\Documents");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("0xffcccccc");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + "\\Downloads");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("0xffcccccc");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile));
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("0xffcccccc");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("[start]");
                // The two program-files folders get 0xffffcccc instead, which is alpha ff, R ff
                // (255), and G and B cc (204). This gives them a different colour from the user
                // folders above.
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("C:\\Program Files (x86)");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("0xffffcccc");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("C:\\Program Files");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("0xffffcccc");
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();

                // The folder buffer is written only when the file was missing. In every case it is
                // then read back from disk, so the lines written here are parsed the same way as
                // lines edited by hand.
                m_cFile_TorvevoFolder.write_textFile();
            }
            m_cFile_TorvevoFolder.read_textFile();
            m_cFile_TorvevoFolder.cutComment_textFile();
            analyzeData_TorvevoFolder();

            //--------------------
            // TorvevoLauncher

            if (!m_cFile_TorvevoLauncher.exist_File())
            {
                // Each default launcher block supplies exactly the four lines that
                // analyzeData_TorvevoLauncher reads after `[start]`, using `-` for an empty
                // working folder or empty arguments. A block with fewer lines would end the parse
                // at that point and drop every later entry.
                saveSaveDataUnion_TorvevoLauncher();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("calc");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\System32\\calc.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("explorer");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\explorer.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("mspaint");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("c:\\Windows\\System32\\mspaint.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("edge");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Program Files (x86)\\Microsoft\\Edge\\Application\\msedge.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("startup");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + "\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Startup");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("sendto");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + "\\AppData\\Roaming\\Microsoft\\Windows\\SendTo");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("taskMgr");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\System32\\Taskmgr.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("cmd");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\System32\\cmd.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("notepad");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\System32\\notepad.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("controlPanel");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\System32\\control.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("dxdiag");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\System32\\dxdiag.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("msinfo32");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\System32\\msinfo32.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("winver");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\System32\\winver.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("windowsSettings");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\explorer.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                // Several entries launch explorer.exe and put the target in the arguments line,
                // such as an ms-settings: URI or shell:AppsFolder. This means the same four-line
                // format serves both executables and shell targets.
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("ms-settings:");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("windowsSettingsAbout");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\explorer.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("ms-settings:about");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("windowsUpdate");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\explorer.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("ms-settings:windowsupdate");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("windowsAppsFolder");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("C:\\Windows\\explorer.exe");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("shell:AppsFolder");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("help");
                // Four command names lead to the same manual file from App.g_ocManFileName:
                // "help", "manual", "?" and the full-width "？". The full-width entry matches input
                // typed while a Japanese IME is on.
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(App.g_ocManFileName);
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("manual");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(App.g_ocManFileName);
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("?");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(App.g_ocManFileName);
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("？");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(App.g_ocManFileName);
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("CyroNixInstallFolder");
                // These two entries store the relative path ".\\", so what they open depends on
                // the working directory of the process at launch time.
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(".\\");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("kk");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(".\\");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("doc");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + "\\Documents");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("dl");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + "\\Downloads");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("user");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile));
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("copilot(web)");
                // This URL is written directly with the full-width `／／`, because this buffer does
                // not go through the Replace used in saveSaveData. The loader turns it back into
                // `//` like any saved full path.
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("https:／／copilot.microsoft.com");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-");
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();

                m_cFile_TorvevoLauncher.write_textFile();
            }
            m_cFile_TorvevoLauncher.read_textFile();
            m_cFile_TorvevoLauncher.cutComment_textFile();
            analyzeData_TorvevoLauncher();
        }

        /// <summary>
        /// Rewrites each file whose flag is true, building its text from live state rather than
        /// from what was read earlier. The settings file takes its values from m_rcApp, MainWindow0
        /// and clsLocalize. The folder and launcher files take theirs from the two lists. m_rcApp
        /// is set only in analyzeData_CyroNix, so initSaveData must have run before bTorvevo is
        /// true.
        /// </summary>
        public void saveSaveData(bool bTorvevo = false, bool bFolder = false, bool bLauncher = false)
        {
            // A call with all three flags false is treated as a programming error, not as a
            // harmless no-op.
            kLib.clskMs.SUPER_ASSERT((bTorvevo || bFolder || bLauncher), 911343943, "... セーブが全て要請無し");

            //--------------------
            // Torvevo

            if( bTorvevo )
            {
                // Each file is rebuilt completely: a fresh header, then every block, and nothing
                // is kept from the previous file. The blocks are written in the same order the
                // parser expects: key, sound, clipboardCrLf, language, the logs, memo_width and
                // memo.
                saveSaveDataUnion_CyroNix();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[key]");
                // The key saved is the value App keeps for saving, not the default. So a key the
                // user has changed is stored and passed back to setShortCutKey on the next start.
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine(m_rcApp.s32PushKey_SystemWindowsInputKey_save.ToString());
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();

                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[sound]");
                // Only the exact words On and Off are written. The parser lowercases the value and
                // treats anything that is not "on" as off.
                if (m_rcApp.bPlaySound)
                {
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine("On");
                }
                else
                {
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine("Off");
                }
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();

                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[clipboardCrLf]");
                // The main window is fetched here because both the log list and the memo width and
                // text below belong to it. The clipboard flag, by contrast, is a static on
                // MainWindow0.
                MainWindow0 rcMainWindow0_ = MainWindow0.RS();
                if (MainWindow0.bClipboardCrLf) // これはdataMgrでグローバル保持していない
                {
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine("On");
                }
                else
                {
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine("Off");
                }
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();

                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[language]");
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine(clsLocalize.g_s32Language.ToString());
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();

                // Each log entry becomes its own `[log]` block, written in list order. On load,
                // analyzeData_CyroNix adds them to acStrAutoComplete_Log_List in file order, so
                // the list order survives a save and reload. An empty list writes no `[log]`
                // blocks at all.
                for (int s32Index_ = 0; s32Index_ < rcMainWindow0_.acStrAutoComplete_Log_List.Count; ++s32Index_)
                {
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[log]");
                    string ocCorrectString_ = rcMainWindow0_.acStrAutoComplete_Log_List[s32Index_].Replace("//", "／／"); // "//"が StreamReader.ReadToEnd(); 修正のバグの原因なので別の文字になおす
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine(ocCorrectString_);
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                }

                m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[memo_width]");
                // The width is written with double.ToString and read back with double.Parse. Both
                // use the current culture, so a value saved under one decimal separator may not
                // parse under another.
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine(rcMainWindow0_.f64OpenMemoWidth_calc.ToString());
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                m_cFile_CyroNix.rcBuffer_textFile.AppendLine();
                // The `[memo]` block is written only when the text box is not empty. On load, a
                // missing `[memo]` just leaves the memo as it is. This block must stay last in the
                // file, because the loader reads memo text up to the end of the buffer.
                if (rcMainWindow0_.xaml_TextBox_Memo.Text != "")
                {
                    // --- [SpaceUndo対応]
                    // 一番、「\n」以下が短いが、それでも長すぎる。 ⅰ)入力エリアの縦幅を短くする, ⅱ)最終行の後に\n挿入し狭くする,  ⅲ)HstTextBoxで、SpaceUndo対応で行数管理する。  のどれか、自動実行するといい。
                    /*
                     *  [SpaceUndo対応   ･･･  入力時のSpaceUndo対応のため、固定文字列を入れています。優先度低なので手動で削除していただけると助かります]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]
                     *  [SpaceUndo対応                                                                                                          ]

                     *  [SpaceUndo対応がなくても、下記表示が最短  ･･･  入力時のSpaceUndo対応のため、固定文字列を入れています。優先度低なので手動で削除していただけると助かります]

                     */
                    rcMainWindow0_.xaml_TextBox_Memo.Text = rcMainWindow0_.xaml_TextBox_Memo.Text.Trim(); //余計な入力あるかもしれないので消しておく。off selectTextでmemo文章選択をベースにしていれば、ユーザーが編集した結果のみを取出せる
                    // No blank lines are added after the memo text, because the memo is read to
                    // the end of the buffer. Anything appended after it would become part of the
                    // memo on the next load.
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine("[memo]");
                    string ocCorrectString_ = rcMainWindow0_.xaml_TextBox_Memo.Text.Replace("//", "／／"); // "//"が StreamReader.ReadToEnd(); 修正のバグの原因なので別の文字になおす
                    m_cFile_CyroNix.rcBuffer_textFile.AppendLine(ocCorrectString_);
                    // The newline is added to the text box after ocCorrectString_ was copied, so
                    // it does not reach the file. It only changes the text shown, so that the next
                    // input starts on a fresh line.
                    rcMainWindow0_.xaml_TextBox_Memo.Text += "\r\n"; // \r\n 落とさず、次の記入時に、memo textboxにユーザーの入力が続くのを防ぐ。もっといい方法あるかもしれないので、そのとき再度改修要求
                }

                m_cFile_CyroNix.write_textFile();
            }


            //--------------------
            // TorvevoFolder

            if (bFolder) {
                // Only entries that the user added themselves are saved. The loader creates every
                // entry it reads with a null second argument.
                saveSaveDataUnion_TorvevoFolder();

                foreach (var var in m_acTorvevoFolder_OneData_List)
                {
                    // Entries with m_bAutoAdded set are rebuilt at run time, so writing them here
                    // would create duplicates on the next load.
                    if( !var.m_bAutoAdded) // DriveInfoデータを排除
                    {
                        m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("[start]");
                        m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine(var.m_cStr_Folder); // フルパで開く
                        // A null brush and a brush whose four channels are all zero are both saved
                        // as `-`. So a transparent black colour, 0x00000000, comes back on the
                        // next load as no brush at all, not as that colour.
                        if ((var.m_cSolidColorBrush_ARGB == null) || ((var.m_cSolidColorBrush_ARGB.Color.A == 0) && (var.m_cSolidColorBrush_ARGB.Color.R == 0) && (var.m_cSolidColorBrush_ARGB.Color.G == 0) && (var.m_cSolidColorBrush_ARGB.Color.B == 0)))// 色なし時
                        {
                            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine("-"); // ハイフンでオプションなし。メモ読みやすさ向上
                        }
                        else
                        {
                            // 0xFFFFFFFF 全白 = 本メソッド外のような処理を実行する。かつカラーピッカーの表示フォーマットは0xARGBを使う。つまりこのメソは仕様上では0xARGBを使うと定義もできる
                            m_cFile_TorvevoFolder.rcBuffer_textFile.Append("0x");
                            // Each channel is written as two lowercase hex digits in A, R, G, B
                            // order, to match the loader's fixed character positions. For example,
                            // A=255, R=204, G=204 and B=204 give "0xffcccccc". x2 pads single
                            // digits, so 10 is written as "0a".
                            m_cFile_TorvevoFolder.rcBuffer_textFile.Append(var.m_cSolidColorBrush_ARGB.Color.A.ToString("x2")); // Byteの16進数で変換
                            m_cFile_TorvevoFolder.rcBuffer_textFile.Append(var.m_cSolidColorBrush_ARGB.Color.R.ToString("x2")); // ↑のやり方
                            m_cFile_TorvevoFolder.rcBuffer_textFile.Append(var.m_cSolidColorBrush_ARGB.Color.G.ToString("x2"));
                            m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine(var.m_cSolidColorBrush_ARGB.Color.B.ToString("x2"));
                        }
                        m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                        m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                        m_cFile_TorvevoFolder.rcBuffer_textFile.AppendLine();
                    }
                }

                m_cFile_TorvevoFolder.write_textFile();
            }

            //--------------------
            // TorvevoLauncher

            if (bLauncher)
            {
                // Every launcher entry in the list is written; unlike folders, none are skipped.
                // The four lines follow the same order that analyzeData_TorvevoLauncher reads
                // them.
                saveSaveDataUnion_TorvevoLauncher();
                foreach (var var in m_acTorvevoLauncher_OneData_List)
                {
                    m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("[start]");
                    m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(var.m_cStr_Command); // フルパで開く
                    // Only the full path has `//` turned into `／／`. The working folder and
                    // arguments are written as they are, and the loader likewise turns back only
                    // the full path.
                    string ocCorrectString_ = var.m_cStr_FullPath.Replace("//", "／／"); // "//"が StreamReader.ReadToEnd(); 修正のバグの原因なので別の文字になおす
                    m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(ocCorrectString_);
                    // An empty option is written as `-`. The loader turns `-` back into "", so an
                    // option whose real value is a single hyphen cannot be stored.
                    if (var.m_cStr_WorkingFolder_opt == "")
                    {
                        m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-"); // ハイフンでオプションなし。メモ読みやすさ向上
                    }
                    else
                    {
                        m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(var.m_cStr_WorkingFolder_opt); // url時は"-"で読み込み。EX. https:／／～～～
                    }
                    if (var.m_cStr_Arguments_opt == "")
                    {
                        m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine("-"); // ハイフンでオプションなし。メモ読みやすさ向上
                    }
                    else
                    {
                        m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine(var.m_cStr_Arguments_opt);// url時は"-"で読み込み。EX. https:／／～～～
                    }
                    m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                    m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                    m_cFile_TorvevoLauncher.rcBuffer_textFile.AppendLine();
                }

                m_cFile_TorvevoLauncher.write_textFile();
            }

        }

        // ----- .Torvevoの方にあるので、使い方移行
        public bool bSaveDataError
        {
            // Reading this property also clears it: the first read after a parse problem returns
            // true, and every later read returns false until another problem sets m_bSaveDataError
            // again.
            get // 書式を変更することも可能です
            {
                bool bTemp_ = m_bSaveDataError;
                m_bSaveDataError = false;
                return bTemp_;
            }
        }

        /// <summary>
        /// Parses the stripped settings buffer and pushes each value straight into App, MainWindow0
        /// and clsLocalize, using a default when a value is missing. The four fixed settings are
        /// read in a single pass that stops at the first missing tag. After that, separate searches
        /// collect the logs, the memo width and the memo.
        /// </summary>
        public void analyzeData_CyroNix()
        {
            //--------------------
            // 戻り値
            int s32Index_ = 0;
            int s32BufferLength_ = m_cFile_CyroNix.rcBuffer_textFile.Length;

            //--------------------
            string ocKey_ = null;
            string ocSound_ = null;
            string ocClipboardCrLf_ = null;
            string ocLanguage_ = null;
            // This loop runs at most once and ends in break, so that any failed step can jump past
            // the rest. The search position only moves forward. So if `[key]` is missing, the
            // later tags are never looked for either, and all four values stay null.
            while (s32Index_ < s32BufferLength_)// while文を使い、breakループ。if文を10個も20個も重ねると、ソース上が見にくくなるので、上記を推奨
            {
                // Both helpers take the index by reference and return false on failure. One looks
                // for the tag, and the other moves to the value line. The value is then copied up
                // to the "\r\n" held in m_cSb_rn, and s32Index_ is left where the next search
                // begins.
                if (!kLib.clskString.g_indexOf(m_cFile_CyroNix.rcBuffer_textFile, "[key]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_CyroNix.rcBuffer_textFile, ref s32Index_))   // 項目文字列 (角括弧書き) を探して、次の文字に移動
                {
                    break;
                }
                ocKey_ = kLib.clskString.g_copyFindChar(m_cFile_CyroNix.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString(); // ⅰ)ループ終端で位置は最終文字位置. ...  可変変数切り出し
                if (ocKey_ == null)
                {
                    break;
                }
                if (!kLib.clskString.g_indexOf(m_cFile_CyroNix.rcBuffer_textFile, "[sound]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_CyroNix.rcBuffer_textFile, ref s32Index_))   // 項目文字列 (角括弧書き) を探して、次の文字に移動
                {
                    break;
                }
                ocSound_ = kLib.clskString.g_copyFindChar(m_cFile_CyroNix.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString(); // ⅰ)ループ終端で位置は最終文字位置. ...  可変変数切り出し
                if (ocSound_ == null)
                {
                    break;
                }
                if (!kLib.clskString.g_indexOf(m_cFile_CyroNix.rcBuffer_textFile, "[clipboardCrLf]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_CyroNix.rcBuffer_textFile, ref s32Index_))   // 項目文字列 (角括弧書き) を探して、次の文字に移動
                {
                    break;
                }
                ocClipboardCrLf_ = kLib.clskString.g_copyFindChar(m_cFile_CyroNix.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString(); // ⅰ)ループ終端で位置は最終文字位置. ...  可変変数切り出し
                if (ocClipboardCrLf_ == null)
                {
                    break;
                }
                if (!kLib.clskString.g_indexOf(m_cFile_CyroNix.rcBuffer_textFile, "[language]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_CyroNix.rcBuffer_textFile, ref s32Index_))   // 項目文字列 (角括弧書き) を探して、次の文字に移動
                {
                    break;
                }
                ocLanguage_ = kLib.clskString.g_copyFindChar(m_cFile_CyroNix.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString(); // ⅰ)ループ終端で位置は最終文字位置. ...  可変変数切り出し
                if (ocKey_ == null)
                {
                    break;
                }
                break;
            }
            //--------------- 
            string ocStr_ShortCut_ = null; // 受け取る型 // shortcutメインはStatic情報なのでxaminlは作らない
            // m_rcApp is set only here, which is why saveSaveData must not save the settings file
            // before this method has run.
            m_rcApp = (App)Application.Current;
            int s32PushKey_;
            // If no key was found, the keyboard-layout default is used and the error flag is
            // raised, so that the next read of bSaveDataError reports a damaged or incomplete
            // settings file.
            if (ocKey_ == null)
            {
                s32PushKey_ = getDefaultKey();
                m_bSaveDataError = true; // データ異常。torvevoメイン機能の動作したいのにできないので、ユーザーに解りうる状態を作る
            }
            else
            {
                // int.Parse throws on text that is not a whole number. So an edited `[key]` value
                // such as "abc" stops the parse with an exception rather than falling back to the
                // default.
                s32PushKey_ = int.Parse(ocKey_); //　ocKey_ に格納されているのは、op_ShortCut_key2("?")の "?" の部分
            }


            // 設定ファイルKeyを試験保存し、その状態で生存中の他ソフトと競合(例えば、以前のKuiker.exeが生存中で、その時設定したKeyで起動しようとしてした場合) した場合のみ、ユーザーへの対応確認
            m_rcApp.setShortCutKey(s32PushKey_, ref ocStr_ShortCut_); // shortcut取り扱いの為に、Appに保存したい

            //--------------- 
            if (ocSound_ == null) // ここはopn_minus内なので。。。 m_rcApp != null && を前提にしている
            {
                // A missing sound value turns sound on and raises the error flag.
                m_rcApp.bPlaySound = true;
                m_bSaveDataError = true; // データ異常。torvevoメイン機能の動作したいのにできないので、ユーザーに解りうる状態を作る
            }
            else
            {
                // The comparison ignores case, so "ON", "On" and "on" all turn sound on. Any other
                // text, including a typo such as "of", turns it off.
                if (ocSound_.ToLower() == "on") // on or off で設定が可能です
                {
                    m_rcApp.bPlaySound = true;
                }
                else
                {
                    m_rcApp.bPlaySound = false;
                }
            }


            //--------------- 
            // 静的情報なので、dataMgr 内
            if (ocClipboardCrLf_ == null)
            {
                // A missing clipboardCrLf value defaults to on, and unlike key, sound and
                // language, it does not raise the error flag.
                MainWindow0.bClipboardCrLf = true;
            }
            else
            {
                if (ocClipboardCrLf_.ToLower() == "on") // on or off で設定が可能です
                {
                    MainWindow0.bClipboardCrLf = true;
                }
                else
                {
                    MainWindow0.bClipboardCrLf = false;
                }
            }


            //--------------- 
            if (ocLanguage_ == null)
            {
                // A missing language leaves clsLocalize.g_s32Language at its current value and
                // raises the error flag. A value that is present goes through int.Parse, which
                // throws on text that is not a number.
                m_bSaveDataError = true; // データ異常。torvevoメイン機能の動作したいのにできないので、ユーザーに解りうる状態を作る
            }
            else
            {
                clsLocalize.g_s32Language = int.Parse(ocLanguage_);
            }

            //--------------- 
            //--------------- 
            //--------------- 
            int s32Index_Back = s32Index_;
            // The log search starts from where the language value ended. s32Index_Back is moved
            // forward only after each log that was read in full, so it ends up just after the last
            // good `[log]` value.
            while (s32Index_ < s32BufferLength_)
            {
                if (!kLib.clskString.g_indexOf(m_cFile_CyroNix.rcBuffer_textFile, "[log]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_CyroNix.rcBuffer_textFile, ref s32Index_))
                {
                    break;
                }
                string ocStr_Log_ = kLib.clskString.g_copyFindChar(m_cFile_CyroNix.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString();
                if (ocStr_Log_ == null)
                {
                    break;
                }
                string ocStr_Log_Correct = ocStr_Log_.Replace("／／", "//"); //"//"が StreamReader.ReadToEnd(); 修正のバグの原因なので、内部は別の文字で保存。アプリ起動時にアプリ内部に保存する

                MainWindow0 rcMainWindow0_ = MainWindow0.RS(); 
                if (rcMainWindow0_ != null)
                {
                    rcMainWindow0_.acStrAutoComplete_Log_List.Add(ocStr_Log_Correct);
                }
                s32Index_Back = s32Index_;
            }
            // A failed tag search may have moved s32Index_ anywhere, so it is reset to the end of
            // the last log read. If there were no logs, that is the end of the language value.
            s32Index_ = s32Index_Back;

            //--------------- 
            while (s32Index_ < s32BufferLength_)
            {
                // memo_width is searched for only after the logs. If `[memo_width]` is missing, or
                // the main window does not exist yet, the stored width is left as it is.
                // double.Parse throws on text that cannot be parsed as a number.
                if (!kLib.clskString.g_indexOf(m_cFile_CyroNix.rcBuffer_textFile, "[memo_width]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_CyroNix.rcBuffer_textFile, ref s32Index_))
                {
                    break;
                }
                string ocStr_MemoWidth_ = kLib.clskString.g_copyFindChar(m_cFile_CyroNix.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString();
                if (ocStr_MemoWidth_ == null)
                {
                    break;
                }

                MainWindow0 rcMainWindow0_ = MainWindow0.RS();
                if (rcMainWindow0_ == null)
                {
                    break;
                }
                rcMainWindow0_.f64OpenMemoWidth_calc = double.Parse(ocStr_MemoWidth_);
                break;
            }
            // The index is reset to the same point used before the memo_width search. So the
            // search for `[memo]` starts after the last log, wherever `[memo_width]` was.
            s32Index_ = s32Index_Back;

            //--------------- 
            while (s32Index_ < s32BufferLength_)
            {
                if (!kLib.clskString.g_indexOf(m_cFile_CyroNix.rcBuffer_textFile, "[memo]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_CyroNix.rcBuffer_textFile, ref s32Index_))
                {
                    break;
                }
                // Unlike the other values, the memo is copied to the end of the buffer rather than
                // to the next "\r\n". This keeps multi-line memos whole, and it is why
                // saveSaveData writes the memo block last.
                string ocStr_Memo_ = kLib.clskString.g_copyFindEnd(m_cFile_CyroNix.rcBuffer_textFile, ref s32Index_).ToString();
                if (ocStr_Memo_ == null)
                {
                    break;
                }
                string ocStr_MemoCorrect = ocStr_Memo_.Replace("／／", "//"); //"//"が StreamReader.ReadToEnd(); 修正のバグの原因なので、内部は別の文字で保存。アプリ起動時にアプリ内部に保存する

                MainWindow0 rcMainWindow0_ = MainWindow0.RS();
                if (rcMainWindow0_ == null)
                {
                    break;
                }
                rcMainWindow0_.setMemoText(ocStr_MemoCorrect);
                break;
            }

        }
        /// <summary>
        /// Turns each `[start]` block of the folder buffer into one entry appended to
        /// m_acTorvevoFolder_OneData_List. Each block is a path followed by an optional colour
        /// line. Parsing stops at the first `[start]` that cannot be found or has no value.
        /// </summary>
        private void analyzeData_TorvevoFolder()
        {
            //--------------------
            // 戻り値
            int s32Index_ = 0;
            int s32BufferLength_ = m_cFile_TorvevoFolder.rcBuffer_textFile.Length;

            //--------------------
            while (s32Index_ < s32BufferLength_)
            {
                //--------------- 
                if (!kLib.clskString.g_indexOf(m_cFile_TorvevoFolder.rcBuffer_textFile, "[start]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_TorvevoFolder.rcBuffer_textFile, ref s32Index_)) // "[start]は固定文字。Left See
                {
                    break;
                }
                string ocStr_Folder_ = kLib.clskString.g_copyFindChar(m_cFile_TorvevoFolder.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString(); // 次の"\r\n"までのデータを抽出
                if (ocStr_Folder_ == null) // もし、 "[start]"が最終行などでなく、ユーザーが編集or例外処理とかで、[start]文字の直下のフルパスが、空文字や異常が生じた場合に安心して正常動作の為に
                {
                    break;
                }

                //--------------- 
                SolidColorBrush rcSolidColorBrush_Filter = null; // 受け取る型
                // The position is saved before looking ahead for the colour line. If the
                // look-ahead fails, it can be put back, so the next `[start]` search starts from a
                // known point.
                int s32Index_Back_ = s32Index_;
                if ( kLib.clskString.g_indexOf_Valid(m_cFile_TorvevoFolder.rcBuffer_textFile, ref s32Index_))
                {
                    // A colour is read only when the next line starts with "0x" or "0X". A `-`
                    // line, or any other text, leaves the brush null and the position unmoved, and
                    // the following `[start]` search simply moves past that line.
                    if ((m_cFile_TorvevoFolder.rcBuffer_textFile[s32Index_] == '0') &&
                        ((m_cFile_TorvevoFolder.rcBuffer_textFile[s32Index_ + 1] == 'x') || (m_cFile_TorvevoFolder.rcBuffer_textFile[s32Index_ + 1] == 'X'))) // 配列のアクセス違反に注意。上記関数でClampしてくれるので、簡潔に済んでいる。下記、『より簡潔』は、ただの極限onelinerメソッド
                    {
                        // The hex digits are taken by fixed position: 2-3 alpha, 4-5 red, 6-7
                        // green, 8-9 blue. For example, "0xffffcccc" gives A=ff (255), R=ff (255),
                        // G=cc (204) and B=cc (204).
                        string ocStr_FilterARGB_ = kLib.clskString.g_copyFindChar(m_cFile_TorvevoFolder.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString();
                        // ↓↓↓ より簡潔↓↓↓ . 方向NG → string Temp = "0x" + ocStr_FilterARGB_[2] + ocStr_FilterARGB_[3];
                        string ocStr_TempA = "0x" + ocStr_FilterARGB_[2] + ocStr_FilterARGB_[3];
                        string ocStr_TempR = "0x" + ocStr_FilterARGB_[4] + ocStr_FilterARGB_[5];
                        string ocStr_TempG = "0x" + ocStr_FilterARGB_[6] + ocStr_FilterARGB_[7];
                        string ocStr_TempB = "0x" + ocStr_FilterARGB_[8] + ocStr_FilterARGB_[9];
                        // Convert.ToByte with base 16 accepts the "0x" prefix that was added to
                        // each pair, and it throws on characters that are not hex digits.
                        byte bTempA_ = System.Convert.ToByte(ocStr_TempA, 16); // byteの16進数に変換
                        byte bTempR_ = System.Convert.ToByte(ocStr_TempR, 16); // ↑のやり方
                        byte bTempG_ = System.Convert.ToByte(ocStr_TempG, 16);
                        byte bTempB_ = System.Convert.ToByte(ocStr_TempB, 16);
                        rcSolidColorBrush_Filter = new(Color.FromArgb(bTempA_, bTempR_, bTempG_, bTempB_));
                    }
                }
                else
                {
                    // This branch restores the index only when the look-ahead for the colour line
                    // fails. When the look-ahead succeeds but the line is not a colour, the index
                    // stays after the path.
                    s32Index_ = s32Index_Back_; // s32Indexを上記で使っているので、異常に計算が進んでいたら異常になるので、精査しておく。は経験則
                }

                //--------------- 
                // 抽出したデータをメンバ変数に保存
                m_acTorvevoFolder_OneData_List.Add(new(ocStr_Folder_, null,rcSolidColorBrush_Filter)); // 上記で抽出した可変文字列をメンバ変数へ格納
            }
        }
        /// <summary>
        /// Turns each `[start]` block of the launcher buffer into one entry appended to
        /// m_acTorvevoLauncher_OneData_List, reading exactly four lines per block. If any line
        /// cannot be reached, the loop ends, the partly read entry is dropped, and no later blocks
        /// are read.
        /// </summary>
        private void analyzeData_TorvevoLauncher()
        {
            //--------------------
            // 戻り値
            int s32Index_ = 0;
            int s32BufferLength_ = m_cFile_TorvevoLauncher.rcBuffer_textFile.Length;

            //--------------------
            while (s32Index_ < s32BufferLength_)
            {
                //--------------- 
                if (!kLib.clskString.g_indexOf(m_cFile_TorvevoLauncher.rcBuffer_textFile, "[start]", ref s32Index_) || !kLib.clskString.g_indexOf_Valid(m_cFile_TorvevoLauncher.rcBuffer_textFile, ref s32Index_)) // "[start]は固定文字。
                {
                    break;
                }
                string ocStr_Command_ = kLib.clskString.g_copyFindChar(m_cFile_TorvevoLauncher.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString(); // 次の"\r\n"までのデータを抽出
                if (ocStr_Command_ == null) // もし、 "[start]"が最終行などでなく、ユーザーが編集or例外処理とかで、[start]文字の直下のフルパスが、空文字や異常が生じた場合に安心して正常動作の為に
                {
                    break;
                }
                //--------------- 
                if (!kLib.clskString.g_indexOf_Valid(m_cFile_TorvevoLauncher.rcBuffer_textFile, ref s32Index_))
                {
                    break;
                }
                string ocStr_FullPath_ = kLib.clskString.g_copyFindChar(m_cFile_TorvevoLauncher.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString();
                if (ocStr_FullPath_ == "")
                {
                    break;
                }
                // Only the full path has `／／` turned back into `//`, which matches saveSaveData
                // changing only this field.
                ocStr_FullPath_ = ocStr_FullPath_.Replace("／／", "//");

                //--------------- 
                if (!kLib.clskString.g_indexOf_Valid(m_cFile_TorvevoLauncher.rcBuffer_textFile, ref s32Index_))
                {
                    break;
                }
                string ocStr_WorkingFolder_opt_ = kLib.clskString.g_copyFindChar(m_cFile_TorvevoLauncher.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString(); // option:　"-"はセーブファイルを読みやすくするためのoption
                if (ocStr_WorkingFolder_opt_ == null)
                {
                    break;
                }
                // A `-` becomes an empty string here, and saveSaveData writes empty options back
                // as `-`.
                if (ocStr_WorkingFolder_opt_ == "-")
                {
                    ocStr_WorkingFolder_opt_ = ""; // option:　空文字を利用した方が、プログラム上見やすい。なお、"-"と "" は"に機能差はなく見た目だけの影響。
                }

                //--------------- 
                if (!kLib.clskString.g_indexOf_Valid(m_cFile_TorvevoLauncher.rcBuffer_textFile, ref s32Index_))
                {
                    break;
                }
                string ocStr_Arguments_opt_ = kLib.clskString.g_copyFindChar(m_cFile_TorvevoLauncher.rcBuffer_textFile, m_cSb_rn, ref s32Index_).ToString(); // option:　"-"はセーブファイルを読みやすくするためのoption
                if (ocStr_Arguments_opt_ == null)
                {
                    break;
                }
                if (ocStr_Arguments_opt_ == "-")
                {
                    ocStr_Arguments_opt_ = ""; // option:　空文字を利用した方が、プログラム上見やすい。なお、"-"と "" は"に機能差はなく見た目だけの影響。
                }

                //--------------- 
                // 抽出したデータをメンバ変数に保存
                m_acTorvevoLauncher_OneData_List.Add(new(ocStr_Command_, ocStr_FullPath_, ocStr_WorkingFolder_opt_, ocStr_Arguments_opt_)); // 上記で抽出した可変文字列をメンバ変数へ格納
            }
        }
        /// <summary>
        /// The list itself is returned, not a copy. Changes made by callers are what saveSaveData
        /// writes when bLauncher is true.
        /// </summary>
        public List<clsTorvevoLauncher_OneData> acTorvevoLauncher_OneData_List // get のみのプロパティ
        {
            get // 書式を変更することも可能です
            {
                return m_acTorvevoLauncher_OneData_List;
            }
        }
        /// <summary>
        /// The list itself is returned. Entries added here with m_bAutoAdded set are kept in memory
        /// but skipped by saveSaveData.
        /// </summary>
        public List<clsTorvevoFolder_OneData> acTorvevoFolder_OneData_List
        {
            get // 書式を変更することも可能です
            {
                return m_acTorvevoFolder_OneData_List;
            }
        }

        //===================================================
        // 変数
        private static clsDataMgr t_cSingletonInstance;
        private const string m_ocStr_CoderName = "-"; // Impressコードの受け渡し(こちらは)なので
        /// <summary>
        /// Set by analyzeData_CyroNix when key, sound or language is missing. It is cleared only by
        /// reading bSaveDataError.
        /// </summary>
        private bool m_bSaveDataError;
        /// <summary>
        /// Null until analyzeData_CyroNix runs. saveSaveData reads the key and sound from it.
        /// </summary>
        private App m_rcApp;
        /// <summary>
        /// The three file objects are created in the constructor. Each holds the text buffer that
        /// is both built on save and read back for parsing.
        /// </summary>
        kLib.clskFile m_cFile_CyroNix;
        kLib.clskFile m_cFile_TorvevoLauncher;
        kLib.clskFile m_cFile_TorvevoFolder;
        // GC対策：一度、生成したListはGCは触る事は無いらしいので、使い捨てListは使ってやるのも、長時間実行状態ならアリかも
        private StringBuilder m_cSb_rn = new("\r\n");
        /// <summary>
        /// 1000 is only an initial capacity; List grows past it, and the lists are appended to on
        /// every parse.
        /// </summary>
        private List<clsTorvevoLauncher_OneData> m_acTorvevoLauncher_OneData_List = new(1000);
        private List<clsTorvevoFolder_OneData> m_acTorvevoFolder_OneData_List = new(1000); // sizeは各自の用途に合わせてください。10でOKならそれも手。可変fileサイズから推測も手
    }
}
