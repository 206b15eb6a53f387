// Stand-in for the SprUploader library: the upload-service status probe (asks only a loopback URL from the PRINTCREATOR_SPR_STATUS_URL environment variable, default http://127.0.0.1:50080/status), the SPR file description, and the upload and history dialogs (show nothing, answer "cancelled").
using System;
using System.Net;

namespace Dorlania.CYTETEC.PrintCreator.SprUploader
{
    /// <summary>
    /// アップロードサービスの状態確認クラス（初めて値を読んだときに一度だけ確認し、その結果を保持する）
    /// </summary>
    public class ServiceStatusChecker
    {
        /// <summary>
        /// 状態確認の URL を指定する環境変数の名前
        /// </summary>
        public const string StatusUrlVariable = "PRINTCREATOR_SPR_STATUS_URL";

        /// <summary>
        /// 環境変数がないときの状態確認の URL（このマシン）
        /// </summary>
        public const string DefaultStatusUrl = "http://127.0.0.1:50080/status";

        private bool checkedStatus;
        private int statusCode;
        private bool isRunning;
        private WebExceptionStatus webExceptionStatus;

        /// <summary>
        /// HTTP のステータスコード（応答がなければ 0）
        /// </summary>
        public int StatusCode
        {
            get { this.Check(); return this.statusCode; }
        }

        /// <summary>
        /// サービスが動いているか（200 OK が返ったか）
        /// </summary>
        public bool IsRunning
        {
            get { this.Check(); return this.isRunning; }
        }

        /// <summary>
        /// 問い合わせの結果
        /// </summary>
        public WebExceptionStatus WebExceptionStatus
        {
            get { this.Check(); return this.webExceptionStatus; }
        }

        private void Check()
        {
            if (this.checkedStatus)
            {
                return;
            }
            this.checkedStatus = true;
            string url = Environment.GetEnvironmentVariable(StatusUrlVariable);
            Uri uri;
            // このマシン以外には問い合わせない
            if (!Uri.TryCreate(string.IsNullOrEmpty(url) ? DefaultStatusUrl : url, UriKind.Absolute, out uri) || !uri.IsLoopback)
            {
                this.webExceptionStatus = WebExceptionStatus.ConnectFailure;
                return;
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Proxy = null;
            request.Timeout = 5000;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    this.statusCode = (int)response.StatusCode;
                }
                this.webExceptionStatus = WebExceptionStatus.Success;
            }
            catch (WebException ex)
            {
                this.webExceptionStatus = ex.Status;
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    this.statusCode = (int)response.StatusCode;
                    response.Close();
                }
            }
            this.isRunning = this.statusCode == (int)HttpStatusCode.OK;
        }
    }

    /// <summary>
    /// アップロードする SPR ファイルの情報
    /// </summary>
    public class SprFileInfo
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// フォルダ名
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// 一時ファイル名
        /// </summary>
        public string TempFileName { get; set; }

        /// <summary>
        /// 問題番号
        /// </summary>
        public int[] ProblemNums { get; set; }
    }

    /// <summary>
    /// アップロード履歴画面（代替：画面は出さず、キャンセルを返す）
    /// </summary>
    public class SprHistoryMain
    {
        /// <summary>
        /// アップロード履歴画面を表示する
        /// </summary>
        /// <param name="hwndOwner">オーナーウィンドウのハンドル</param>
        /// <returns>常に false（キャンセル）</returns>
        public bool? ShowDialog(IntPtr hwndOwner)
        {
            return false;
        }
    }

    /// <summary>
    /// アップロード画面（代替：画面は出さず、キャンセルを返す）
    /// </summary>
    public class SprUploadMain
    {
        /// <summary>
        /// アップロード画面を表示する
        /// </summary>
        /// <param name="hwndOwner">オーナーウィンドウのハンドル</param>
        /// <returns>常に false（キャンセル）</returns>
        public bool? ShowDialog(IntPtr hwndOwner)
        {
            return false;
        }
    }
}
