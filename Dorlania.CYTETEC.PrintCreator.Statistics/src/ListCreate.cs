/*
 * Converts the rows of a WPF DataGrid whose items are DataRowView objects into nested string
 * lists, and edits those lists. SetDataListRow builds one list per grid row, with a header list
 * first. SetDataListColumn builds one list per grid column, each starting with its header. The
 * RenewList methods rebuild one of these layouts from the grid and then insert or remove a blank
 * at a position. ReplaceMatrix pads and transposes, and the element helpers edit lists in place.
 * CreateClass builds frequency-table class bounds from text. Most methods catch exceptions, show
 * the message through MessageBoxEx, and return what was built so far.
 */
#region #USING
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
#endregion #USING

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
    /// <summary>
    /// "データテーブル生成" クラス
    /// </summary>
    public class ListCreate
    {
        #region #METHOD    テーブル作成 - 行データ
        
        /// <summary>
        /// DataGridクラスのデータをもとに行データのデータを作成
        /// </summary>
        /// <param name="grid">DataGridクラス</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        /// <returns>VariateLabelsに格納可能なテーブルの行データ</returns>
        public static List<List<String>> SetDataListRow(DataGrid grid, String name, List<String> listName, List<String> listUnit = null)
        {
            // Row layout: list[0] is the header (the table name, then listName entries for columns
            // 1 onward), followed by one list per grid item holding that row's ItemArray values as
            // strings. For example, 3 columns and 2 items give [[name, listName[0], listName[1]],
            // [r0c0, r0c1, r0c2], [r1c0, r1c1, r1c2]]. listName needs at least columns - 1
            // entries.
            List<List<String>> list = new List<List<String>>();
            List<String> address = new List<String>();
            try
            {
                list.Add(address);
                var rows = grid.Items.Count;                            //DataGridクラスの現在の行数
                var columns = grid.Columns.Count;                       //DataGridクラスの現在の列数

                //要素の挿入【表の名称】
                address.Add("");                                        //要素の追加
                address[0] = name;                                      //要素に格納

                //要素の挿入【リストのヘッダの名称】
                if (listUnit != null)
                {
                    for (int i = 1; i < columns; i++)                   //表の名称以外の数
                    {
                        address.Add("");                                //要素の追加
                        address[i] = listName[i - 1];                   //要素に格納
                    }
                }
                else
                {
                    for (int i = 1; i < columns; i++)                   //表の名称以外の数
                    {
                        address.Add("");                                //要素の追加
                        address[i] = listName[i - 1];                   //要素に格納
                    }
                }
                // A fresh list is appended ahead of each fill. The loops therefore leave one extra
                // empty list at index rows + 1, which the RemoveAt below drops.
                address = new List<String>();                           //要素の追加
                list.Add(address);                                      //リストに格納

                //要素の挿入【リストのデータの数値】
                for (int i = 0; i < rows; i++)                          //行の数
                {
                    //列の数
                    for (int j = 0; j < ((System.Data.DataRowView)(grid.Items[i])).Row.ItemArray.Length; j++)
                    {
                        address.Add("");                                //要素の追加
                        // Every grid item is cast to DataRowView. An item of any other type makes
                        // the cast throw, and the catch then shows the message and returns the
                        // lists built so far.
                        address[j] = ((System.Data.DataRowView)(grid.Items[i])).Row.ItemArray[j].ToString();
                                                                        //要素に格納
                    }

                    address = new List<String>();                       //要素の追加
                    list.Add(address);                                  //リストに格納
                }

                //【BUG00752】必要のない文字列を削除
                list.RemoveAt(rows + 1);
            }
            catch (Exception e)
            {
                // On any exception the message is shown and the partial list is still returned, so
                // callers receive no separate error indication.
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }
        #endregion #METHOD

        #region #METHOD    テーブル作成 - 列データ

        /// <summary>
        /// DataGridクラスのデータをもとに列データのデータを作成
        /// </summary>
        /// <param name="grid">DataGridクラス</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        /// <returns>VariateLabelsに格納可能なテーブルの列データ</returns>        
        public static List<List<String>> SetDataListColumn(DataGrid grid, String name, List<String> listName, List<String> listUnit = null)
        {
            // Column layout: one list per grid column. Element 0 is the table name for column 0
            // and listName[i - 1] for the others, followed by that column's value from each row.
            // For example, 3 columns and 2 rows give [[name, r0c0, r1c0], [listName[0], r0c1,
            // r1c1], [listName[1], r0c2, r1c2]]. Zero columns give an empty result.
            List<List<String>> list = new List<List<String>>();
            List<String> address = new List<String>();
            try
            {
                list.Add(address);
                var rows = grid.Items.Count;                        //DataGridクラスの現在の行数
                var columns = grid.Columns.Count;                   //DataGridクラスの現在の列数

                //テーブルの要素を代入
                for (int i = 0; i < columns; i++)
                {
                    address.Add("");
                    if (i == 0)
                    {
                        address[0] = name;
                    }
                    else
                    {
                        if (listUnit != null)
                        {
                            address[0] = listName[i - 1];
                        }
                        else
                        {
                            address[0] = listName[i - 1];
                        }
                    }

                    for (int j = 0; j < rows; j++)
                    {
                        address.Add("");
                        // Reads ItemArray[i] by grid column index, so grid columns must map
                        // one-to-one onto the row's ItemArray positions.
                        address[j + 1] = ((System.Data.DataRowView)(grid.Items[j])).Row.ItemArray[i].ToString();
                    }

                    // As in the row layout, this leaves a trailing empty list at index columns,
                    // removed after the loop.
                    address = new List<String>();
                    list.Add(address);
                }

                //【BUG00752】必要のない文字列を削除
                list.RemoveAt(columns);
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }

        #endregion #METHOD

        #region #METHOD    テーブル編集

        /// <summary>
        /// リスト上でのリストの公差行の調整
        /// </summary>
        /// <param name="list">リスト</param>
        /// <returns>公差行を合わせたリスト</returns>
        public static List<List<String>> ReplaceMatrix(List<List<String>> list)
        {
            // Pads every inner list with empty strings up to the longest one, then transposes so
            // that result[i][j] equals list[j][i]. For example, [[a, b, c], [d]] is padded to [[a,
            // b, c], [d, "", ""]] and returned as [[a, d], [b, ""], [c, ""]]. The padded lists
            // replace the originals inside the argument, so the caller's outer list changes too.
            // An empty outer list throws at list[0].
            List<List<String>> resultList = new List<List<String>>();

            //容量の定義
            var maxCount = list[0].Count;

            //最大公差の取得
            for (int i = 1; i < list.Count; i++)
            {
                if (maxCount < list[i].Count)
                {
                    maxCount = list[i].Count;
                }
            }

            //公差をそろえる
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Count != maxCount)
                {
                    List<String> address = new List<string>();

                    var k = 0;
                    for (k = 0; k < list[i].Count; k++)
                    {
                        address.Add(list[i][k]);
                    }
                    for (int j = k; j < maxCount; j++)
                    {
                        address.Add("");
                    }

                    list[i] = address;
                }
            }

            //行列を入れ替える
            for (int i = 0; i < maxCount; i++)
            {
                List<String> resultAdd = new List<String>();

                for (int j = 0; j < list.Count; j++)
                {
                    // Null and empty cells both come out as empty strings.
                    if (!String.IsNullOrEmpty(list[j][i]))
                    {
                        resultAdd.Add(list[j][i]);
                    }
                    else
                    {
                        resultAdd.Add("");
                    }
                }

                resultList.Add(resultAdd);
            }

            return resultList;
        }
        #endregion #METHOD

        #region #METHOD    データの編集/追加/削除
        /// <summary>
        /// リスト上での"行データの追加" 調整
        /// </summary>
        /// <param name="datagird">DataGridクラス</param>
        /// <param name="index">編集時の行の位置</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        /// <returns></returns>
        public static List<List<String>> RenewListAdd(DataGrid datagird, int index, String name, List<String> listName, List<String> listUnit = null)
        {
            // Builds the row layout, then inserts a blank at index + 1 in every list, header
            // included. For example, header [name, A, B] with index 0 becomes [name, "", A, B]. A
            // list shorter than index + 1 makes Insert throw; the message is shown and the
            // remaining lists stay unchanged.
            List<List<String>> list = SetDataListRow(datagird, name, listName, listUnit);
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Insert(index + 1, "");
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }

        /// <summary>
        /// リスト上での"行データの削除" 調整
        /// </summary>
        /// <param name="datagird">DataGridクラス</param>
        /// <param name="index">編集時の行の位置</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        /// <returns></returns>
        public static List<List<String>> RenewListDel(DataGrid datagird, int index, String name, List<String> listName, List<String> listUnit = null)
        {
            // Removes position index from every list of the row layout, header included. An index
            // past the end of any list throws, and the message is shown, leaving the later lists
            // untouched.
            List<List<String>> list = SetDataListRow(datagird, name, listName, listUnit);
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].RemoveAt(index);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }
        
        /// <summary>
        /// リスト上での"行データの追加（編集時のデータつめのため"） 調整
        /// </summary>
        /// <param name="datagird">DataGridクラス</param>
        /// <param name="index">編集時の行の位置</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        /// <returns></returns>
        public static List<List<String>> RenewListAddRow(DataGrid datagird, int index, String name, List<String> listName, List<String> listUnit = null)
        {
            // Same insertion as RenewListAdd, but on the column layout. Because element 0 of each
            // column list is the header, the blank at index + 1 becomes data row index, and the
            // old row at that position moves down.
            List<List<String>> list = SetDataListColumn(datagird, name, listName, listUnit);
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Insert(index + 1, "");
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }

        /// <summary>
        /// リスト上での"行データの追加（末尾へのデータ追加のため"） 調整
        /// </summary>
        /// <param name="datagird">DataGridクラス</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        /// <returns></returns>
        public static List<List<String>> RenewListAddRowLast(DataGrid datagird, String name, List<String> listName, List<String> listUnit = null)
        {
            // Appends one all-blank list as long as the longest list in the row layout, so an
            // empty row follows the last data row. For example, header [name, A, B] gives a new
            // list ["", "", ""].
            List<List<string>> list = SetDataListRow(datagird, name, listName, listUnit);
            List<String> addValue = new List<string>();
            try
            {
                var maxCount = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    if (maxCount < list[i].Count)
                    {
                        maxCount = list[i].Count;
                    }
                }

                for (int i = 0; i < maxCount; i++)
                {
                    addValue.Add("");
                }

                list.Add(addValue);
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }
        /// <summary>
        /// リスト上での"行データの削除" 調整
        /// </summary>
        /// <param name="datagird">DataGridクラス</param>
        /// <param name="index">編集時の行の位置</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        /// <returns></returns>
        public static List<List<String>> RenewListDelRow(DataGrid datagird, int index, String name, List<String> listName, List<String> listUnit = null)
        {
            // Removes position index from every column list. Because element 0 is the header,
            // index 1 removes the first data row and index 0 removes the headers.
            List<List<String>> list = SetDataListColumn(datagird, name, listName, listUnit);
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].RemoveAt(index);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }
        /// <summary>
        /// リスト上の要素の追加
        /// </summary>
        /// <param name="datagird">DataGridクラス</param>
        /// <param name="columnIndex">対象列の位置</param>
        /// <param name="rowIndex">対象行の位置</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        public static List<List<String>> RenewListAddCell(DataGrid datagird, int columnIndex, int rowIndex, String name, List<String> listName, List<String> listUnit = null)
        {
            // Inserts a blank only in the column list at columnIndex, at rowIndex + 1, which is
            // data row rowIndex since element 0 is the header. That column ends up one entry
            // longer than the others; ReplaceMatrix can pad such uneven lists. A columnIndex out
            // of range is caught here.
            List<List<String>> list = SetDataListColumn(datagird, name, listName, listUnit);
            try
            {
                list[columnIndex] = RenewElementAdd(list[columnIndex], rowIndex + 1, "");
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }
        /// <summary>
        /// リスト上の要素の削除
        /// </summary>
        /// <param name="datagird">DataGridクラス</param>
        /// <param name="columnIndex">対象列の位置</param>
        /// <param name="rowIndex">対象行の位置</param>
        /// <param name="name">表の名称</param>
        /// <param name="listName">リストのヘッダの名称</param>
        public static List<List<String>> RenewListDelCell(DataGrid datagird, int columnIndex, int rowIndex, String name, List<String> listName, List<String> listUnit = null)
        {
            List<List<String>> list = SetDataListColumn(datagird, name, listName, listUnit);
            try
            {
                // Passes rowIndex + 1 to RenewElementDel, which subtracts one again. The entry
                // removed is therefore at position rowIndex of the column list: rowIndex 1 removes
                // the first data row, and rowIndex 0 removes the header.
                list[columnIndex] = RenewElementDel(list[columnIndex], rowIndex + 1);
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }
            return list;
        }

        /// <summary>
        /// リスト上での導入列の移動
        /// </summary>
        /// <param name="list">データテーブル（リスト）</param>
        /// <param name="source">移動元の要素</param>
        /// <param name="destination">移動後の要素</param>
        /// <returns>調整済みのデータテーブル（リスト）</returns>
        public static List<List<String>> ReplaceColumn(List<List<String>> list, int source, int destination)
        {
            // Works on the caller's list itself, not a copy. The list at source is removed and
            // then reinserted at destination, counted after the removal. For example, [A, B, C, D]
            // with source 1 and destination 3 becomes [A, C, D, B]. There is no catch, so
            // out-of-range indexes throw to the caller.
            List<List<String>> resultList = list;

            //テーブルの編集
            List<List<String>> moveList = new List<List<String>>();
            moveList.Add(list[source]);
            resultList.RemoveAt(source);
            resultList.Insert(destination, moveList[0]);

            return resultList;
        }


        /// <summary>
        /// リスト上での導入行の追加
        /// </summary>
        /// <param name="list">調整元の行</param>
        /// <param name="index">挿入位置</param>
        /// <param name="value">挿入値</param>
        /// <returns>調整済みの列</returns>
        public static List<String> RenewElementAdd(List<String> list, int index, string value = "")
        {
            // Inserts directly into the passed list and returns the same instance. An index above
            // Count shows the error and returns the list unchanged.
            List<String> resultRowList = list;

            try
            {
                resultRowList.Insert(index, value);
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }

            return resultRowList;
        }

        /// <summary>
        /// リスト上での導入行の削除
        /// </summary>
        /// <param name="list">調整元の行</param>
        /// <param name="index">削除位置</param>
        /// <returns>調整済みの列</returns>
        public static List<String> RenewElementDel(List<String> list, int index)
        {
            List<String> resultRowList = list;

            try
            {
                // The index is one-based here: index 1 removes element 0. An index of 0 or beyond
                // Count shows the error and leaves the list unchanged.
                resultRowList.RemoveAt(index - 1);
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message);
            }

            return resultRowList;
        }

        /// <summary>
        /// リスト上での導入列の移動
        /// </summary>
        /// <param name="list">データテーブル（リスト）</param>
        /// <param name="source">移動元の要素</param>
        /// <param name="destination">移動後の要素</param>
        /// <returns>調整済みのデータテーブル（リスト）</returns>
        public static List<String> ReplaceElement(List<String> list, int source, int destination)
        {
            // Uses one-based source and destination and edits the passed list in place. There is
            // no catch, so an out-of-range position throws to the caller. For example, [a, b, c]
            // with source 1 and destination 3 gives [b, c, a].
            List<String> resultList = list;

            //1行分の列の編集
            string moveElement = list[source - 1];
            resultList.RemoveAt(source - 1);
            resultList.Insert(destination - 1, moveElement);

            return resultList;
        }

        #endregion #METHOD

        #region #METHOD    度数分布表データの作成

        /// <summary>
        /// 度数分布表データの作成
        /// </summary>
        /// <param name="min">階級区間(開始)</param>
        /// <param name="max">階級区間(終了)</param>
        /// <param name="space">階級区間(幅)</param>
        /// <param name="discrete">フラグ</param>
        /// <returns>調整済みのリスト</returns>
        //【度数分布表】リストに作成　※"階級値"はリストに追加する形で作成
        public static List<List<String>> CreateClass(String min, String max, String space, bool discrete)
        {
            // Returns one [lower, upper] string pair per class, starting at min and stepping by
            // space. For example, min "0", max "10" and space "2.5" give one decimal place (format
            // "F1") and the pairs [0.0, 2.5], [2.5, 5.0], [5.0, 7.5], [7.5, 10.0].
            List<List<String>> resultList = new List<List<String>>();
            List<String> add;

            //表示桁数
            int keta = 0;
            //小数点以下の桁数が 表示桁数になるので、
            //階級の最小 最大 幅の小数点以下の桁数から最大の値を取得し、表示桁数とする

            String[] splitData = min.Split('.');
            // Splitting on '.' counts the decimal digits as written, so "2.50" counts two. The
            // largest count among min, max and space becomes the number of decimals shown.
            if (splitData.Length == 2 && keta < splitData[1].Length)
            {
                keta = splitData[1].Length;
            }
            splitData = max.Split('.');
            if (splitData.Length == 2 && keta < splitData[1].Length)
            {
                keta = splitData[1].Length;
            }
            splitData = space.Split('.');
            if (splitData.Length == 2 && keta < splitData[1].Length)
            {
                keta = splitData[1].Length;
            }
            // With no decimal part the format stays empty, and ToString uses the default decimal
            // format.
            string format = "";
            if (keta > 0)
            {
                format = "F" + keta.ToString();
            }

            // decimal.Parse throws on non-numeric text, and this method has no catch, so such
            // input reaches the caller. decimal keeps steps such as 0.1 exact, so repeated
            // addition does not drift.
            decimal mmin = decimal.Parse(min);
            decimal mmax = decimal.Parse(max);
            decimal dspace = decimal.Parse(space);

            decimal minSeek = mmin;


            // When all three values are equal, the result is a single pair [min, min + space]; for
            // example, "5", "5", "5" gives [5, 10].
            if (mmin.CompareTo(mmax) == 0 && mmin.CompareTo(dspace) == 0)
            {
                add = new List<String>();
                add.Add((mmin).ToString(format));
                add.Add((mmin + dspace).ToString(format));
                resultList.Add(add);
            }
            else if (mmin.CompareTo(mmax) == 0)//BUG00650 度数分布表で階級の幅が「0」の場合の対応
            {
                // When min equals max the loop runs while minSeek <= max, so a positive space
                // yields one pair. A zero space never advances minSeek, and the loop ends only
                // through the row limit.
                while (minSeek <= mmax)
                {
                    add = new List<String>();
                    add.Add((minSeek).ToString(format));
                    add.Add((minSeek + dspace).ToString(format));
                    resultList.Add(add);

                    // The check runs after each addition, so the loop produces at most
                    // ConstMembers.rowMaxFrequency + 1 pairs.
                    if (resultList.Count > ConstMembers.rowMaxFrequency)//BUG00650 度数分布表で階級の幅が「0」の場合の対応
                    {
                        break;
                    }
                    minSeek = minSeek + dspace;
                }
            }
            else
            {
                while (minSeek < mmax)
                {
                    add = new List<String>();
                    add.Add((minSeek).ToString(format));
                    add.Add((minSeek + dspace).ToString(format));
                    resultList.Add(add);

                    // Same cap as above; with a zero or negative space this loop would otherwise
                    // never end.
                    if (resultList.Count > ConstMembers.rowMaxFrequency)
                    {
                        break;
                    }
                    minSeek = minSeek + dspace;
                }

                // For discrete data, one more pair is appended starting at the first value not
                // below max, so max itself gets a class. For example, min 1, max 3 and space 1
                // give lower bounds 1 and 2 from the loop, then 3 here.
                if (discrete)
                {
                    add = new List<String>();
                    add.Add((minSeek).ToString(format));
                    add.Add((minSeek + dspace).ToString(format));
                    resultList.Add(add);
                }
            }

            if (discrete)
            {
                for (int i = 0; i < resultList.Count; i++)
                {
                    // Discrete classes are single values: the upper bound is overwritten with the
                    // lower one, turning the example above into [1, 1], [2, 2], [3, 3].
                    resultList[i][1] = resultList[i][0];
                }
            }

            return resultList;

        }
        #endregion #METHOD
        
        #region #METHOD    BackSpace文字列の削除
        /// <summary>
        /// プロパティのheaderに挿入される"BackSpace文字列"の削除
        /// </summary>
        /// <param name="checkList"></param>
        public static void deleteBackSpace(List<List<String>> checkList)
        {
            // Rewrites every cell in place. Whitespace is trimmed first, then leading and trailing
            // '\b' characters. Whitespace left behind a removed backspace (for example "\b abc"
            // becomes " abc") is kept, and a null cell throws.
            char[] delChar = { '\b' };

            for (int column = 0; column < checkList.Count; column++)
            {
                for (int row = 0; row < checkList[column].Count; row++)
                {
                    checkList[column][row] = checkList[column][row].Trim().TrimStart(delChar).TrimEnd(delChar);
                }
            }

        }
        #endregion #METHOD
    }
}
