/*
 * Data-table object holding the inherited statistics data and a DataDisp with display settings.
 * Clone copies the object member-wise and then clones DispData, so the copy's display data is
 * independent while its other references stay shared. CheckDataType looks only at whether any
 * statistics data exists, and GetObjectTypeName returns a fixed name.
 */
namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "データテーブル" 作成データ保持クラス
    /// </summary>
    public class DataTableObjectData : StatisticsCommonObjectData
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DataTableObjectData()
        {
        }

        /// <summary>
        /// "データテーブル" 表示データ取得／設定
        /// </summary>
        public DataDisp DispData
        {
            get;
            set;
        }


        /// <summary>
        /// 深いコピーを作成して返す。
        /// </summary>
        /// <returns></returns>
        public DataTableObjectData Clone()
        {
            DataTableObjectData objClone = (DataTableObjectData)this.MemberwiseClone();
            // A null DispData makes this call throw.
            objClone.DispData = this.DispData.Clone();
            return objClone;
        }

        public override StatisticsObjectBaseData CreateNewInstance()
        {
            return new DataTableObjectData();
        }

        public override ConstMembers.DataType CheckDataType()
        {
            if (this != null)
            {
                // Empty StatsDatas gives None, unlike the frequency-table and box-plot classes,
                // which report Frequency in that case. Any data at all gives Statsdata.
                if (this.StatsDatas.Count == 0)
                    return ConstMembers.DataType.None;
                return ConstMembers.DataType.Statsdata;
            }
            else
                return ConstMembers.DataType.None;
        }

        /// <summary>
        /// オブジェクトの種類名を取得する。
        /// 要素 XML 名と同一であること。
        /// 要素名に非対応な文字列は、要素名に適した文字列に変換できること。
        /// また、オブジェクトの種類別名称としても使用する。
        /// 
        /// 暫定的に固定文字列で取得するが、 PRT ファイル上での名称を取得する
        /// 予定のため、引数や処理が変更される可能性あり。
        /// </summary>
        /// <returns></returns>
        public override string GetObjectTypeName()
        {
            return "データ表";
        }
    }
}
