/*
 * Reads the root folder from the library's own configuration file, falls back to the running
 * program's base folder, and returns it without a trailing separator.
 */
using System;
using System.Configuration;
using System.IO;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// 統計ライブラリ全体で使う値
    /// </summary>
    public static class GlobalMethod
    {
        /// <summary>
        /// CYTETEC のルートフォルダ(末尾に "\" を付けない)
        /// ※ ライブラリの設定ファイル(appSettings の "CYTETECRootPath")で指定する。無ければ実行中のプログラムのフォルダ
        /// </summary>
        public static string CYTETECRootPath
        {
            get
            {
                string path = null;
                try
                {
                    // The configuration file opened is the one beside this assembly, not the host
                    // program's. It is reopened on every read of the property, so nothing is
                    // cached.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(GlobalMethod).Assembly.Location);
                    KeyValueConfigurationElement element = config.AppSettings.Settings["CYTETECRootPath"];
                    path = element == null ? null : element.Value;
                }
                catch (ConfigurationErrorsException)
                {
                }
                if (string.IsNullOrWhiteSpace(path))
                {
                    path = AppDomain.CurrentDomain.BaseDirectory;
                }
                // The base directory normally ends with a separator, which trimming removes, so
                // callers can append "\Help" as Help.ShowHelp does.
                return path.TrimEnd('\\', Path.DirectorySeparatorChar);
            }
        }
    }
}
