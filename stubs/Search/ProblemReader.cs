// Stand-in for the Search library's problem reader: finds a problem file under IdxBasePath/PathName, or in the zipped idx PathName + ".zip" that it extracts to ExtractDataDirectory, and deletes what it extracted.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Dorlania.CYTETEC.PrintCreator.Search.DataReader
{
    /// <summary>
    /// 問題ファイルの読み込みクラス
    /// </summary>
    public class ProblemReader
    {
        private readonly List<string> extractedFiles = new List<string>();

        /// <summary>
        /// idx の基準パス
        /// </summary>
        public string IdxBasePath { get; set; }

        /// <summary>
        /// 基準パスからの idx のパス名（圧縮された idx は、これに ".zip" を付けたファイル）
        /// </summary>
        public string PathName { get; set; }

        /// <summary>
        /// 問題ファイル名（idx の中の相対パス）
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 圧縮された idx の展開先ディレクトリ
        /// </summary>
        public string ExtractDataDirectory { get; set; }

        /// <summary>
        /// idx が zip で圧縮されているか
        /// </summary>
        public bool IsZipIdx
        {
            get { return File.Exists(this.ZipPath); }
        }

        /// <summary>
        /// 問題ファイルがあるか（圧縮された idx では展開先を見る）
        /// </summary>
        public bool ExistsFile
        {
            get
            {
                string directory = this.IsZipIdx ? this.ExtractDataDirectory ?? "" : this.IdxPath;
                return File.Exists(Path.Combine(directory, this.FileName ?? ""));
            }
        }

        private string IdxPath
        {
            get { return Path.Combine(this.IdxBasePath ?? "", this.PathName ?? ""); }
        }

        private string ZipPath
        {
            get { return this.IdxPath + ".zip"; }
        }

        /// <summary>
        /// 圧縮された idx のファイルをすべて展開先に書き出す（既存のファイルは上書きする）
        /// </summary>
        public void Extract()
        {
            string root = Path.GetFullPath(this.ExtractDataDirectory).TrimEnd(Path.DirectorySeparatorChar);
            using (ZipArchive archive = ZipFile.OpenRead(this.ZipPath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    // ディレクトリの項目と、展開先の外を指す項目は書き出さない
                    if (entry.Name.Length == 0 || !target.StartsWith(root + Path.DirectorySeparatorChar))
                    {
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                    this.extractedFiles.Add(target);
                }
            }
        }

        /// <summary>
        /// Extract で書き出したファイルを削除する
        /// </summary>
        public void DeleteExtractedFiles()
        {
            foreach (string file in this.extractedFiles)
            {
                File.Delete(file);
            }
            this.extractedFiles.Clear();
        }
    }
}
