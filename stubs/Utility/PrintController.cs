// Stand-in for the Utility library's print XML controller: keeps the header, footer and problem lists of a print (a page break is an entry of the problem list) as XML elements.
using System.Collections.Generic;
using System.Xml.Linq;

namespace Dorlania.CYTETEC.PrintCreator.Utility.PrintXML
{
    /// <summary>
    /// 印刷 XML の制御クラス
    /// </summary>
    public class PrintController
    {
        private readonly List<XElement> headers = new List<XElement>();
        private readonly List<XElement> footers = new List<XElement>();
        private readonly List<XElement> problems = new List<XElement>();

        /// <summary>
        /// ヘッダーをすべて消す
        /// </summary>
        public void ClearHeaders()
        {
            this.headers.Clear();
        }

        /// <summary>
        /// フッターを追加する
        /// </summary>
        /// <returns>追加したフッターの番号</returns>
        public int AddFooter()
        {
            this.footers.Add(new XElement("Footer"));
            return this.footers.Count - 1;
        }

        /// <summary>
        /// フッターをすべて消す
        /// </summary>
        public void ClearFooters()
        {
            this.footers.Clear();
        }

        /// <summary>
        /// 問題を追加する
        /// </summary>
        /// <returns>追加した問題の、問題リストでの番号</returns>
        public int AddProblem()
        {
            this.problems.Add(new XElement("Problem"));
            return this.problems.Count - 1;
        }

        /// <summary>
        /// 改ページを問題リストに追加する
        /// </summary>
        /// <returns>追加した改ページの、問題リストでの番号</returns>
        public int AddBreak()
        {
            this.problems.Add(new XElement("Break"));
            return this.problems.Count - 1;
        }

        /// <summary>
        /// 問題と改ページをすべて消す
        /// </summary>
        public void ClearProblems()
        {
            this.problems.Clear();
        }
    }
}
