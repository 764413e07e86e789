using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace kLib
{ // File管理
    public class clskFile
    {
        //-------------------------------------------------------------------------------
        // 標準
        //-------------------------------------------------------------------------------
        public clskFile(string rcFileName) { m_cStrFileName = rcFileName; }

        private string m_cStrFileName;
        public StringBuilder rcBuffer_textFile { get; set; }

        //-------------------------------------------------------------------------------
        // テキストファイル (UTF-8)
        //-------------------------------------------------------------------------------
        public bool exist_File() { return File.Exists(m_cStrFileName); }

        public void write_textFile()
        {
            File.WriteAllText(m_cStrFileName, rcBuffer_textFile.ToString(), Encoding.UTF8);
        }
        public void read_textFile()
        {
            rcBuffer_textFile = new StringBuilder(File.ReadAllText(m_cStrFileName, Encoding.UTF8));
        }

        // "//" から行末までを削除 (改行は残す)
        public void cutComment_textFile()
        {
            rcBuffer_textFile = new StringBuilder(Regex.Replace(rcBuffer_textFile.ToString(), "//[^\r\n]*", ""));
        }

        //-------------------------------------------------------------------------------
        // パス判定
        //-------------------------------------------------------------------------------
        public static bool g_isFile(string rcPath) { return File.Exists(rcPath); }

        public static bool g_isFolder(string rcPath) { return g_isFolder(rcPath, out _); }

        // 読めなかった理由(存在しない等)を rcException で返す。ファイルなら false で rcException は null
        public static bool g_isFolder(string rcPath, out Exception rcException)
        {
            rcException = null;
            try
            {
                return (File.GetAttributes(rcPath) & FileAttributes.Directory) == FileAttributes.Directory;
            }
            catch (Exception e)
            {
                rcException = e;
                return false;
            }
        }

        // 例外を使わない軽い判定 (履歴の色分け用)
        public static bool g_isFolder_fast(string rcPath) { return Directory.Exists(rcPath); }

        public static bool g_isURL(string rcStr)
        {
            return rcStr.StartsWith("http://") || rcStr.StartsWith("https://");
        }

        //-------------------------------------------------------------------------------
        // パス変換
        //-------------------------------------------------------------------------------
        // フルパスにする。パスでない(shell:～ 等)ならそのまま返す
        public static string g_getFullPath(string rcPath)
        {
            try
            {
                return Path.GetFullPath(rcPath);
            }
            catch (Exception)
            {
                return rcPath;
            }
        }

        // clskString.g_copyFolderName と同じ区切り('\' 無ければ '/')の右側
        public static string g_getOnlyFileName(string rcPath)
        {
            int l_s32Index = clskString.g_lastIndexOf(rcPath, '\\');
            if (l_s32Index < 0)
            {
                l_s32Index = clskString.g_lastIndexOf(rcPath, '/');
                if (l_s32Index < 0) { return rcPath; }
            }
            return rcPath.Substring(l_s32Index);
        }
        public static string g_getOnlyFileNameWithoutExt(string rcPath)
        {
            return Path.GetFileNameWithoutExtension(g_getOnlyFileName(rcPath));
        }
    }
}
