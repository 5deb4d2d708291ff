/*
 * Builds a DataGridView's columns from a DataTable's column names. A column name may carry a width
 * after a 《 mark: HedSplit separates the name from the width, and DoStr swaps the bare name for a
 * display title looked up in dtFieldList. DoDataGridView combines both for each column and then
 * sets up the grid.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DTE.AppCode
{
    public class PubMethod
    {
        //中文转换
        private void DoStr(ref string str)
        {
            try
            {
                if (dtFieldList == null || dtFieldList.Rows.Count == 0)
                {
                    return;
                }
                DataRow[] dr = dtFieldList.Select("fdname = '" + (str ?? "").Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    str = dr[0][1].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn("表格标题汉化DoStr:" + ex.Message);
            }
        }
        //title分割 返回width
        private int HedSplit(ref string str)
        {
            int width = -1;
            if (str == "")
            {
                str = "未定义";
                return width;
            }
            if (str.LastIndexOf("《") <= 0)
            {
                return width;
            }
            try
            {
                string[] parts = str.Split('《');
                if (parts.Length > 1)
                {
                    string numStr = parts[1].Trim();
                    if (Regex.IsMatch(numStr, @"^(-|\+)?\d+$"))
                    {
                        width = int.Parse(numStr);
                        if (width > 1000)
                        {
                            width = -2;
                        }
                    }
                }
                str = parts[0].Trim();
                return width;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Expected to have an fdname column and a title in its second column; until the caller
        /// adds rows, DoStr leaves names unchanged.
        /// </summary>
        public DataTable dtFieldList = new DataTable();

        public void DoDataGridView(DataTable dtList, ref DataGridView dgvNew, ref string msg)
        {
            try
            {
                // Null or column-less input sets msg and returns before the grid is touched.
                if (dtList == null || dtList.Columns.Count == 0)
                {
                    msg = "dtvConvert:无效的数据-查询未返回任何数据";
                    return;
                }

                dgvNew.Columns.Clear();
                dgvNew.BeginInit();
                for (int i = 0; i < dtList.Columns.Count; i++)
                {
                    string hedstr = dtList.Columns[i].ColumnName.Trim();
                    HedSplit(ref hedstr);
                }

                DataGridViewColumn[] columns = new DataGridViewColumn[dtList.Columns.Count];
                for (int i = 0; i < dtList.Columns.Count; i++)
                {
                    string hedstr = dtList.Columns[i].ColumnName.Trim();
                    string title = hedstr;
                    int width = HedSplit(ref hedstr);
                    // Name keeps the header without its width, while DataPropertyName keeps the
                    // full column name so binding still matches the DataTable: Qty《80 gives Name
                    // Qty and DataPropertyName Qty《80.
                    string englishHedstr = hedstr;
                    DoStr(ref hedstr);
                    DataGridViewColumn column = new DataGridViewTextBoxColumn();
                    column.HeaderText = hedstr;
                    column.Name = englishHedstr;
                    column.DataPropertyName = title;
                    // -1 leaves the grid's sizing, 0 hides the column, -2 (width over 1000) keeps
                    // the default width, and any other value is applied as the width, raised to
                    // the column's minimum width.
                    switch (width)
                    {
                        case -1:
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                            break;
                        case 0:
                            column.Visible = false;
                            break;
                        case -2:
                            break;
                        default:
                            column.Width = Math.Max(width, column.MinimumWidth);
                            break;
                    }
                    columns[i] = column;
                }

                dgvNew.Columns.AddRange(columns);

                dgvNew.SetTheme();

                dgvNew.AllowUserToAddRows = false;
                dgvNew.EndInit();
            }
            catch (Exception ex)
            {
                // 出错也要结束初始化，错误交给调用方显示
                dgvNew.EndInit();
                // msg is set only on failure; on success it keeps whatever the caller passed in.
                msg = "表格标题汉化DoDataGridView:" + ex.Message;
            }
        }
    }
}
