// Stand-in for the Search library (problem search window, its CreateImage/CreateText events, search globals, user-database migration, JPrint data): shows no window and answers "cancelled".
using System;

namespace Dorlania.CYTETEC.PrintCreator.Search
{
    /// <summary>
    /// 問題検索メインクラス（代替：画面は出さず、常にキャンセルを返す）
    /// </summary>
    public class SearchMain
    {
        // 検索画面が問題を選ばせないので、この代替は二つのイベントを発生させない（購読者は保持する）
#pragma warning disable CS0067
        /// <summary>
        /// 問題画像作成イベント
        /// </summary>
        public event EventHandler<CreateImageEventArgs> CreateImage;

        /// <summary>
        /// 問題テキスト作成イベント
        /// </summary>
        public event EventHandler<CreateTextEventArgs> CreateText;
#pragma warning restore CS0067

        /// <summary>
        /// 問題検索画面を表示する
        /// </summary>
        /// <param name="viewID">表示ID</param>
        /// <param name="hwndOwner">オーナーウィンドウのハンドル</param>
        /// <returns>常に false（キャンセル）</returns>
        public bool? ShowDialog(int viewID, IntPtr hwndOwner)
        {
            return false;
        }

        /// <summary>
        /// ユーザーデータベース管理ツール画面を表示する
        /// </summary>
        /// <param name="viewID">表示ID</param>
        /// <param name="hwndOwner">オーナーウィンドウのハンドル</param>
        /// <returns>常に false（キャンセル）</returns>
        public bool? ShowUDBManagerToolDialog(int viewID, IntPtr hwndOwner)
        {
            return false;
        }

        /// <summary>
        /// 類似問題検索画面を表示する
        /// </summary>
        /// <param name="viewID">表示ID</param>
        /// <param name="hwndOwner">オーナーウィンドウのハンドル</param>
        /// <returns>常に false（キャンセル）</returns>
        public bool? ShowSimilarProblemSearchDialog(int viewID, IntPtr hwndOwner)
        {
            return false;
        }
    }

    /// <summary>
    /// 問題画像作成イベントの引数（作成する画像の依頼と結果）
    /// </summary>
    public class CreateImageEventArgs : EventArgs
    {
        /// <summary>
        /// 問題データのパス
        /// </summary>
        public string QuestionDataPath { get; set; }

        /// <summary>
        /// 問題画像のパス
        /// </summary>
        public string QuestionImagePath { get; set; }

        /// <summary>
        /// 解説画像のパス
        /// </summary>
        public string ExplanationImagePath { get; set; }

        /// <summary>
        /// 画像の幅
        /// </summary>
        public int ImageWidth { get; set; }

        /// <summary>
        /// 問題を表示するか
        /// </summary>
        public bool QuestionVisible { get; set; }

        /// <summary>
        /// 解答を表示するか
        /// </summary>
        public bool AnswerVisible { get; set; }

        /// <summary>
        /// 解説を表示するか
        /// </summary>
        public bool ExplanationVisible { get; set; }
    }

    /// <summary>
    /// 問題テキスト作成イベントの引数
    /// </summary>
    public class CreateTextEventArgs : EventArgs
    {
        /// <summary>
        /// 問題データのパス
        /// </summary>
        public string QuestionDataPath { get; set; }

        /// <summary>
        /// 問題テキスト
        /// </summary>
        public string QuestionText { get; set; }

        /// <summary>
        /// 解説テキスト
        /// </summary>
        public string ExplanationText { get; set; }
    }

    /// <summary>
    /// 検索の共通メソッドとフラグ（代替：パッケージは一つも入っていない）
    /// </summary>
    public static class GlobalMethod
    {
        /// <summary>
        /// 書籍画像を表示するか
        /// </summary>
        public static bool BookImageVisible { get; set; }

        /// <summary>
        /// Flash Player なしで動かすか
        /// </summary>
        public static bool WithoutFlashPlayer { get; set; }

        /// <summary>
        /// 履歴のパス
        /// </summary>
        public static string CYTETECRirekiPath { get; set; }

        /// <summary>
        /// 履歴を確認するか
        /// </summary>
        public static bool CheckRireki { get; set; }

        /// <summary>
        /// パッケージの更新があったか（入っているパッケージがないので、ない）
        /// </summary>
        public static bool IsInstPackageUpdated
        {
            get { return false; }
        }

        /// <summary>
        /// キャッシュファイルを作る必要のあるものがあるか（パッケージがないので、ない）
        /// </summary>
        public static bool ExistsNeedCreateCacheFile
        {
            get { return false; }
        }

        /// <summary>
        /// 検索対象データを初期化する（空の対象で成功する）
        /// </summary>
        /// <returns>成功したか</returns>
        public static bool InitSearchTargetData()
        {
            return true;
        }

        /// <summary>
        /// 検索対象データをリセットする（空の対象で成功する）
        /// </summary>
        /// <returns>成功したか</returns>
        public static bool ResetSearchTargetData()
        {
            return true;
        }

        /// <summary>
        /// 検索用 XML テーブルを初期化する（空のテーブルで成功する）
        /// </summary>
        /// <returns>成功したか</returns>
        public static bool InitSearchXmlTable()
        {
            return true;
        }

        /// <summary>
        /// 使えるパッケージがあるか（この代替には入っていない）
        /// </summary>
        /// <returns>常に false</returns>
        public static bool ExistsAvailablePackage()
        {
            return false;
        }

        /// <summary>
        /// ネットワークから実行モードを取得する（ネットワークに出ないので、ローカルの 0）
        /// </summary>
        /// <returns>実行モード</returns>
        public static int GetExecutingModeFromNetwork()
        {
            return 0;
        }

        /// <summary>
        /// J-Math だけが入っているか（パッケージがないので、いいえ）
        /// </summary>
        /// <returns>常に false</returns>
        public static bool IsOnlyJMath()
        {
            return false;
        }
    }

    /// <summary>
    /// 旧データのユーザーデータベースへの登録（代替：ユーザーデータベースがないので、移すものはない）
    /// </summary>
    public class RegisterToUserDatabase
    {
        /// <summary>
        /// 旧データを登録する
        /// </summary>
        public void RegisterOldData()
        {
        }
    }
}

namespace Dorlania.CYTETEC.PrintCreator.Search.JPrint
{
    /// <summary>
    /// JPrint の項目データ
    /// </summary>
    public class JPrintData
    {
        /// <summary>
        /// 共通の項目か
        /// </summary>
        public bool IsCommon { get; set; }
    }
}
