/*
 * Turns a grid of text cells into a DataTable of string columns: the first row gives the headers
 * and every later row a data row. Blank headers and columns beyond the header row get generated
 * names, defColName plus a number. These names are also written into ListName (and, in
 * SetDataTable, into ListUnit and HeaderAllList). Those are the caller's own lists, so the caller
 * sees the new names after the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace Dorlania.CYTETEC.PrintCreator.Statistics
{
	public class TableCreate
	{
		public List<string> ListName { get; set; }
		public List<string> ListUnit { get; set; }

		public List<string> HeaderAllList { get; set; }

		/// <summary>
		/// unit and headerList fall back to new empty lists; name is stored as given and is later
		/// indexed and appended to.
		/// </summary>
		public TableCreate(List<string> name, List<string> unit = null
			, List<string> headerList = null)
		{
			ListName = name;
			if (unit != null)
				ListUnit = unit;
			else
				ListUnit = new List<string>();
			if (headerList != null)
				HeaderAllList = headerList;
			else
				HeaderAllList = new List<string>();
		}

		public DataTable SetDataTable(List<List<string>> list, string defColName, bool add = false)
		{
			DataTable dt = new DataTable();
			List<string> headerList = new List<string>();
			List<string> rowList = new List<string>();
			string initializeUnit = "";
			// Generated columns get a unit only when every ListUnit entry equals the first: [cm,
			// cm] gives cm, while [cm, kg] or an empty list leave it empty.
			if (ListUnit != null)
				if (ListUnit.Any())
				{
					string firstUnit = ListUnit[0];
					if (ListUnit.Count(unit => unit != firstUnit) == 0)//全部の単位が一緒の場合
						initializeUnit = firstUnit;
				}
			try
			{
				// With no rows, a warning is shown and an empty table, not null, is returned; null
				// comes back only when the catch below runs.
				if (list.Count == 0)
				{
					MessageBoxEx.Show("読み込み指定した箇所にデータがありません。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return dt;
				}
				// The table has as many columns as the longest row, so a 3-cell header with a
				// 5-cell data row gets 2 generated columns.
				int longCountRow = list.Max(length => length.Count);
				int i = 0;
				int icount = 1;
				for (; i < list[0].Count; i++) //ヘッダー作り
				{
					DataColumn dtc = new DataColumn();
					if (string.IsNullOrEmpty(list[0][i]))
					{
						// Numbers already in HeaderAllList are skipped: with V1 and V2 taken,
						// icount reaches 3 and gives V3, and adding V3 to the list makes the next
						// blank header move on to V4.
						while (this.HeaderAllList.Contains(defColName + icount.ToString()))
						{
							icount++;
						}
						if (add && i != 0)
						{
							dtc.ColumnName = defColName + icount.ToString();
							// Column i corresponds to ListName[i - 1], because column 0 is not a
							// variable.
							ListName[i - 1] = defColName + icount.ToString();
							// ListName and ListUnit must already hold at least i entries here;
							// otherwise the index throws and the catch returns null.
							ListUnit[i - 1] = initializeUnit;
							this.HeaderAllList.Add(defColName + icount.ToString());
						}
						else
						{
							// An empty first header stays unnamed and has no ListName or ListUnit
							// entry.
							if (i == 0)
							{
								dtc.ColumnName = "";
								this.HeaderAllList.Add("");
							}
							else
							{
								dtc.ColumnName = defColName + icount.ToString();
								ListName[i - 1] = defColName + icount.ToString();
								ListUnit[i - 1] = initializeUnit;
								this.HeaderAllList.Add(defColName + icount.ToString());
							}
						}
					}
					else
					{
						// A named header is used as it stands and ListName is left unchanged; a
						// repeated column name makes Columns.Add throw, which also ends in null.
						dtc.ColumnName = list[0][i];
					}
					dtc.DataType = Type.GetType("System.String");
					dtc.AllowDBNull = true;
					dtc.DefaultValue = null;
					dt.Columns.Add(dtc);
				}
				// Columns past the header row have no ListName or ListUnit entry yet, so their
				// names and units are appended rather than assigned.
				for (int en = i; en < longCountRow; en++) //不足した列分ヘッダー作り
				{
					DataColumn dtc = new DataColumn();
					while (this.HeaderAllList.Contains(defColName + icount.ToString()))
					{
						icount++;
					}
					dtc.ColumnName = defColName + icount.ToString();
					ListName.Add(defColName + icount.ToString());
					ListUnit.Add(initializeUnit);
					this.HeaderAllList.Add(defColName + icount.ToString());
					dtc.DataType = Type.GetType("System.String");
					dtc.AllowDBNull = true;
					dtc.DefaultValue = null;
					dt.Columns.Add(dtc);
				}
				// The first row is the header, so pastHeader skips it and only later rows become
				// data.
				bool pastHeader = false;
				if (list.Count != 1)
				{
					foreach (List<string> row in list)
					{
						if (pastHeader == true)
						{
							DataRow dtr = dt.NewRow();
							// Rows shorter than the table leave their trailing columns at the
							// default; null or empty cells are stored as empty strings.
							for (int column = 0; column < row.Count; column++)
							{
								if (!string.IsNullOrEmpty(row[column]))
									dtr[column] = row[column];
								else
									dtr[column] = "";
							}
							dt.Rows.Add(dtr);
						}
						else
							pastHeader = true;
					}
				}
				else
				{
					// A header-only grid still gets one row with every column at its default.
					dt.Rows.Add(Array.Empty<object>());
				}
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(e.Message);
				return null;
			}
			return dt;
		}

		/// <summary>
		/// 確認貼り付け用テーブルをつくりける。何も入力しないセルには自動付加した値が置かれる
		/// </summary>
		/// <param name="list"></param>
		/// <param name="defColName"></param>
		/// <param name="add"></param>
		public DataTable SetFrequencyDataTable(List<List<string>> list, string defColName, bool add = false)
		{
			DataTable dt = new DataTable();
			List<string> headerList = new List<string>();
			List<string> rowList = new List<string>();

			try
			{
				if (list.Count == 0)
				{
					MessageBoxEx.Show("読み込み指定した箇所にデータがありません。", MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					return dt;
				}
				int longCountRow = list.Max(length => length.Count);
				int i = 0;
				int icount = 1;
				// Unlike SetDataTable, units and HeaderAllList are untouched: generated names are
				// checked against ListName and written only there, and a blank first header gets a
				// fixed class-column name instead of staying unnamed.
				for (; i < list[0].Count; i++) //ヘッダー作り
				{
					DataColumn dtc = new DataColumn();
					if (!string.IsNullOrEmpty(list[0][i]))
					{
						dtc.ColumnName = list[0][i];
					}
					else
					{
						if (i != 0)
						{
							while (ListName.Contains(defColName + icount.ToString()))
							{
								icount++;
							}
							dtc.ColumnName = defColName + icount.ToString();
							ListName[i - 1] = defColName + icount.ToString();
						}
						else
						{
							dtc.ColumnName = "階級";
						}
					}

					dtc.DataType = Type.GetType("System.String");
					dtc.AllowDBNull = true;
					dtc.DefaultValue = null;
					dt.Columns.Add(dtc);
				}
				for (int en = i; en < longCountRow; en++) //不足した列分ヘッダー作り
				{
					DataColumn dtc = new DataColumn();
					while (ListName.Contains(defColName + icount.ToString()))
					{
						icount++;
					}
					dtc.ColumnName = defColName + icount.ToString();
					ListName.Add(defColName + icount.ToString());
					dtc.DataType = Type.GetType("System.String");
					dtc.AllowDBNull = true;
					dtc.DefaultValue = null;
					dt.Columns.Add(dtc);
				}
				bool pastHeader = false;
				if (list.Count != 1)
				{
					foreach (List<string> row in list)
					{
						if (pastHeader == true)
						{
							DataRow dtr = dt.NewRow();
							for (int column = 0; column < row.Count; column++)
							{
								if (!string.IsNullOrEmpty(row[column]))
									dtr[column] = row[column];
								else
									dtr[column] = "";
							}
							dt.Rows.Add(dtr);
						}
						else
							pastHeader = true;
					}
				}
				else
				{
					dt.Rows.Add(Array.Empty<object>());
				}
			}
			catch (Exception e)
			{
				MessageBoxEx.Show(e.Message);
				return null;
			}
			return dt;
		}
	}
}
