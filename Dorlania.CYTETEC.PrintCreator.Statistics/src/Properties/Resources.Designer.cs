namespace Dorlania.CYTETEC.PrintCreator.Statistics.Properties
{
    /// <summary>
    /// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// このクラスで使用されるキャッシュされた ResourceManager インスタンスを返す。
        /// ※ 埋め込み名は RootNamespace + src/Properties/Resources.resx のパス
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Dorlania.CYTETEC.PrintCreator.Statistics.src.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        /// 現在のスレッドの CurrentUICulture プロパティをオーバーライドする。
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// アプリケーション名(メッセージボックスのタイトル)
        /// </summary>
        internal static string APPLICATION_NAME
        {
            get { return ResourceManager.GetString("APPLICATION_NAME", resourceCulture); }
        }
    }
}
