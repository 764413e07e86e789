/*
 * Two data holders whose public properties are read by WPF bindings. The first is a folder entry
 * with its path, a display label, an optional colour brush and a flag for entries added
 * automatically. The second is a launcher entry with a command name, full path, optional working
 * folder and arguments, and a sort key. The constructors only copy their arguments into the
 * properties.
 */
using System.Windows.Media;
using kLib;
using System.Windows;

namespace CyroNix
{
    public class clsTorvevoFolder_OneData
    {
        public clsTorvevoFolder_OneData(string cStr_Folder, string cStr_VolumeLabel = null, SolidColorBrush rcSolidColorBrush = null, bool bAutoAdded = false)
        {
            // The label is derived from the folder. With no volume label it is the path itself;
            // otherwise it is the path, two spaces and the label, so "D:\" with "DATA" gives "D:\
            // DATA".
            m_cStr_Folder = cStr_Folder;
            //----配列c#バインド
            if (cStr_VolumeLabel == null) { m_cStr_VolumeLabel = cStr_Folder; }
            else { m_cStr_VolumeLabel = cStr_Folder + "  " + cStr_VolumeLabel; }
            m_cSolidColorBrush_ARGB = rcSolidColorBrush;
            m_bAutoAdded = bAutoAdded;
        }
        //----XAML banding (style.xaml)
        public string m_cStr_Folder { get; set; }
        public string m_cStr_VolumeLabel { get; set; }
        public SolidColorBrush m_cSolidColorBrush_ARGB { get; set; }
        public bool m_bAutoAdded { get; set; }
    }

    public class clsTorvevoLauncher_OneData
    {
        public clsTorvevoLauncher_OneData(string cStr_Command,
            string cStr_FullPath, string cStr_WorkingFolder_opt, string cStr_Arguments_opt)
        {
            //----配列c#バインド
            m_cStr_Command = cStr_Command;
            m_cStr_FullPath = cStr_FullPath;
            m_cStr_WorkingFolder_opt = cStr_WorkingFolder_opt;
            m_cStr_Arguments_opt = cStr_Arguments_opt;
        }
        //----XAML/banding (style.xaml)
        public string m_cStr_Command { get; set; }
        public string m_cStr_FullPath { get; set; }
        public string m_cStr_WorkingFolder_opt { get; set; }
        public string m_cStr_Arguments_opt { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays 0 until assigned.
        /// </summary>
        public int m_s32Sort { get; set; }
    }
}
