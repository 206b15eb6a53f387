/*
 * Starts the help file for an ID with Process.Start, looking it up in the Help folder under the
 * root folder. The global alias lets every file in the project refer to this namespace as
 * CreateCYTETEC.
 */
global using CreateCYTETEC = Dorlania.CYTETEC.PrintCreator.Statistics;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// ヘルプ表示(CreateCYTETEC.Help の名前でも参照される)
    /// </summary>
    public static class Help
    {
        /// <summary>
        /// ルートフォルダの Help フォルダにある、ヘルプIDの名前のページを開く(例: Help\0772.html)
        /// ※ ページが無い場合は何もしない
        /// </summary>
        /// <param name="helpId">ヘルプID(ConstMembers.HelpID)</param>
        public static void ShowHelp(string helpId)
        {
            string folder = GlobalMethod.CYTETECRootPath + "\\Help";
            if (!Directory.Exists(folder))
            {
                return;
            }
            // The pattern helpId + ".*" matches that name with any extension, and the first one in
            // sorted order is used; given A.html and A.pdf, A.html is opened.
            string page = Directory.GetFiles(folder, helpId + ".*").OrderBy(file => file).FirstOrDefault();
            if (page != null)
            {
                Process.Start(page);
            }
        }
    }
}
