// Stand-in for the program's Common library: the demo flag, the ActiveX Flash version check (no Flash is installed), the install check (always refuses) and the SPR file's new-data check.
using System;
using System.IO;

namespace Dorlania.CYTETEC.Common
{
    /// <summary>
    /// 共通のメソッドとフラグ
    /// </summary>
    public static class GlobalMethod
    {
        /// <summary>
        /// 体験版として動いているか
        /// </summary>
        public static bool IsDemo { get; set; }
    }
}

namespace Dorlania.CYTETEC.Common.Shockwave
{
    /// <summary>
    /// Flash のバージョン確認
    /// </summary>
    public static class Version
    {
        // この代替の環境には ActiveX の Flash Player が入っていない
        private const double InstalledAxFlashVersion = 0.0;

        /// <summary>
        /// 入っている ActiveX の Flash Player が指定のバージョン以上か
        /// </summary>
        /// <param name="version">必要なバージョン</param>
        /// <returns>指定のバージョン以上なら true</returns>
        public static bool CheckAxFlashVersion(double version)
        {
            return InstalledAxFlashVersion >= version;
        }
    }
}

namespace Dorlania.CYTETEC.Common.Package
{
    /// <summary>
    /// インストール情報
    /// </summary>
    public static class InstallInfo
    {
        /// <summary>
        /// インストールされたパッケージが起動できるか（この代替は常に拒む）
        /// </summary>
        /// <returns>常に false</returns>
        public static bool Startable()
        {
            return false;
        }
    }
}

namespace Dorlania.CYTETEC.Common.SprOperator
{
    /// <summary>
    /// SPR ファイル
    /// </summary>
    public class SprFile
    {
        private readonly string fileName;
        private DateTime checkedWriteTime = DateTime.MinValue;

        /// <summary>
        /// 引数ありコンストラクタ
        /// </summary>
        /// <param name="fileName">SPR ファイルのパス</param>
        public SprFile(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// 前回の確認より後にファイルが書き換えられたか（初回はファイルがあれば true）
        /// </summary>
        /// <returns>新しいデータがあれば true</returns>
        public bool CheckNewData()
        {
            if (!File.Exists(this.fileName))
            {
                return false;
            }
            DateTime writeTime = File.GetLastWriteTimeUtc(this.fileName);
            bool isNew = writeTime > this.checkedWriteTime;
            this.checkedWriteTime = writeTime;
            return isNew;
        }
    }
}
