/*
 * Static helpers for WinForms DataGridView sheets: they number rows in the row header, fill a
 * trailing summary row with column sums, round edited amounts, fill or rebind rows from a
 * DataTable, move selected rows inside a bound DataTable, set number formats by column name, sort
 * numeric columns by value, and detect a vertical scroll to the bottom. No fields are kept, so
 * every method works only on the grid and event arguments passed in; several take the argument
 * types of RowPostPaint, CellValueChanged, SortCompare and Scroll handlers. The total methods
 * write into the grid's last row, so that row must be kept free for totals, either as the new-row
 * placeholder or as a reserved row in the data. Numeric conversion and checks are delegated to
 * CommonUtil.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

namespace DeviceManage
{
    public class DataGridViewUtil
    {
        /// <summary>
        /// 设置 Grid 的左上角显示文字
        /// </summary>
        public static void SetHeadColumnStyle(object objDataGridView, DataGridViewRowPostPaintEventArgs e, bool bTotal, bool bClass)
        {
            // The sender must be the DataGridView that raised RowPostPaint.
            DataGridView dgv = objDataGridView as DataGridView;
            // The header caption is only filled in when empty, so a caption set by the caller is
            // kept.
            if (dgv.TopLeftHeaderCell.Value == null || dgv.TopLeftHeaderCell.Value.ToString() == "")
            {
                dgv.TopLeftHeaderCell.Value = "行号";
            }


            // Insetting 2 pixels on the left and 4 in width keeps the text inside the header
            // borders; with RowHeadersWidth 41 the text box is 37 wide, starting at X+2.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X + 2, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            // When bTotal is set, the grid's last row is labelled as the total row instead of
            // being numbered, matching the row the TotalAmount and TotalCount methods fill.
            if (e.RowIndex == dgv.Rows.Count - 1 & bTotal)
            {
                TextRenderer.DrawText(e.Graphics, "合计", dgv.RowHeadersDefaultCellStyle.Font,
                            rectangle, dgv.RowHeadersDefaultCellStyle.ForeColor,
                            dgv.RowHeadersDefaultCellStyle.BackColor, TextFormatFlags.VerticalCenter);
            }
            else
            {
                // Numbers are 1-based: row index 0 shows "1".
                string strLineNo = (e.RowIndex + 1).ToString();

                if (bClass)
                {
                    // With bClass set the grid needs a column named colRClass, and its cell must
                    // hold a value; "1" marks a category row.
                    if (dgv["colRClass", e.RowIndex].Value.ToString() == "1")
                    {
                        TextRenderer.DrawText(e.Graphics, strLineNo, dgv.RowHeadersDefaultCellStyle.Font,
                            rectangle, Color.Blue, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                        // The marker is drawn left-aligned in the same rectangle while the number
                        // is right-aligned, so both share the header.
                        TextRenderer.DrawText(e.Graphics, "  类", dgv.RowHeadersDefaultCellStyle.Font,
                            rectangle, Color.Blue, TextFormatFlags.VerticalCenter);

                        // The colour is stored on each cell's own Style, so it stays after
                        // painting and is set again on every repaint of the row.
                        foreach (DataGridViewCell cell in dgv.Rows[e.RowIndex].Cells)
                        {
                            cell.Style.BackColor = Color.PeachPuff;
                        }

                    }
                    else
                    {
                        TextRenderer.DrawText(e.Graphics, strLineNo, dgv.RowHeadersDefaultCellStyle.Font,
                          rectangle, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    }
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, strLineNo, dgv.RowHeadersDefaultCellStyle.Font,
                        rectangle, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
            }
        }

        /// <summary>
        /// 统计DataGridView 某些列的总计
        /// </summary>
        /// <param name="dgv"></param>
        public static void TotalAmount(DataGridView dgv, params string[] strColumns)
        {
            //判断" "参数是否为空
            if (strColumns == null || strColumns.Length == 0)
            {
                return;
            }

            // With AllowUserToAddRows on, one row is only the placeholder, so both tests mean "no
            // data"; adding is then turned off so no empty total row is shown.
            if ((dgv.AllowUserToAddRows && dgv.RowCount <= 1) || (!dgv.AllowUserToAddRows && dgv.RowCount == 0))
            {
                dgv.AllowUserToAddRows = false;
                return;
            }
            // Turning adding on makes sure a trailing placeholder row exists; that last row is the
            // one filled with totals below.
            dgv.AllowUserToAddRows = true;

            //取出最后1行赋值汇总
            DataGridViewRow drTotalRow = dgv.Rows[dgv.Rows.Count - 1];

            //其它列就保留默认值

            ///计算某列的汇总
            drTotalRow.ReadOnly = true;
            // The total row is made read-only and coloured so it is not edited or mistaken for
            // data.
            drTotalRow.DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;

            // Bound DataTable or DataView sources are summed in the data with Compute; any other
            // source is summed cell by cell from the grid.
            if (dgv.DataSource != null && (dgv.DataSource is DataTable || dgv.DataSource is DataView))
            {
                foreach (string strColumn in strColumns)
                {
                    // Compute needs the bound field name (DataPropertyName), while the total cell
                    // is looked up by the grid column name.
                    string strColumnName = dgv.Columns[strColumn].DataPropertyName;
                    // "0.##" shows at most two decimals and drops trailing zeros, so 12.50
                    // displays as "12.5".
                    dgv.Columns[strColumn].DefaultCellStyle.Format = "0.##";
                    double dAmount = 0;
                    if (dgv.DataSource is DataTable)
                    {
                        // An empty filter sums every row of the table; the result is converted to
                        // double by CommonUtil.
                        object objAmount = (dgv.DataSource as DataTable).Compute("Sum(" + strColumnName + ")", "");
                        dAmount = CommonUtil.ConvertToDouble(objAmount);
                    }
                    else if (dgv.DataSource is DataView)
                    {
                        // Passing the view's RowFilter makes the total match the rows the view
                        // shows; its sort order has no effect on a sum.
                        object objAmount = (dgv.DataSource as DataView).Table.Compute("Sum(" + strColumnName + ")", (dgv.DataSource as DataView).RowFilter);
                        dAmount = CommonUtil.ConvertToDouble(objAmount);
                    }
                    // Math.Round without a mode rounds midpoints to the even digit.
                    drTotalRow.Cells[strColumn].Value = Math.Round(dAmount, 2);
                }
            }
            else
            {
                double dAmount = 0;
                foreach (string strColumn in strColumns)
                {
                    // The sum is reset for each column so totals don't carry over between columns.
                    dAmount = 0;
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        // Skipping the new-row placeholder keeps the total row from being summed
                        // into itself.
                        if (!row.IsNewRow)
                        {
                            dAmount += CommonUtil.ConvertToDouble(row.Cells[strColumn].Value);
                        }
                    }
                    drTotalRow.Cells[strColumn].Value = Math.Round(dAmount, 2);
                }
            }
        }

        /// <summary>
        /// 统计DataGridView 某些列的总计
        /// </summary>
        /// <param name="strFilter">筛选条件</param>
        /// <param name="dgv"></param>
        public static void TotalAmount(string strFilter, DataGridView dgv, params string[] strColumns)
        {
            //判断" "参数是否为空
            if (strColumns == null || strColumns.Length == 0)
            {
                return;
            }

            //取出最后1行赋值汇总
            DataGridViewRow drTotalRow = dgv.Rows[dgv.Rows.Count - 1];
            //其它列就保留默认值

            ///计算某列的汇总
            drTotalRow.ReadOnly = true;
            drTotalRow.DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
            // Unlike the other overload, this one neither checks for an empty grid nor touches
            // AllowUserToAddRows, so it writes into whatever row is last.
            foreach (string strColumn in strColumns)
            {
                string strColumnName = dgv.Columns[strColumn].DataPropertyName;
                dgv.Columns[strColumn].DefaultCellStyle.Format = "0.##";
                // For a DataView its underlying Table is used, so only strFilter applies and the
                // view's RowFilter is ignored; the source must be a DataView or DataTable.
                DataTable dataTable = dgv.DataSource is DataView ? (dgv.DataSource as DataView).Table : (DataTable)dgv.DataSource;
                object objAmount = dataTable.Compute("Sum(" + strColumnName + ")", strFilter);
                double dAmountSum = CommonUtil.ConvertToDouble(objAmount);

                drTotalRow.Cells[strColumn].Value = Math.Round(dAmountSum, 2);
            }
        }

        /// <summary>
        /// 统计DataGridView 某些列的总计
        /// </summary>
        /// <param name="dgv"></param>
        public static void TotalCount(DataGridView dgv, params string[] strColumns)
        {
            //判断" "参数是否为空
            if (strColumns == null || strColumns.Length == 0)
            {
                return;
            }

            // Same empty-grid handling as in TotalAmount: no data turns adding off and leaves the
            // grid without a total row.
            if ((dgv.AllowUserToAddRows && dgv.RowCount <= 1) || (!dgv.AllowUserToAddRows && dgv.RowCount == 0))
            {
                dgv.AllowUserToAddRows = false;
                return;
            }
            dgv.AllowUserToAddRows = true;

            //取出最后1行赋值汇总
            DataGridViewRow drTotalRow = dgv.Rows[dgv.Rows.Count - 1];

            //其它列就保留默认值

            ///计算某列的汇总
            drTotalRow.ReadOnly = true;
            drTotalRow.DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;

            foreach (string strColumn in strColumns)
            {
                string strColumnName = dgv.Columns[strColumn].DataPropertyName;
                // Counts keep up to four decimals, e.g. 2.5000 shows as "2.5".
                dgv.Columns[strColumn].DefaultCellStyle.Format = "0.####";
                double dCount = 0;
                if (dgv.DataSource is DataTable)
                {
                    object objCount = (dgv.DataSource as DataTable).Compute("Sum(" + strColumnName + ")", "");
                    dCount = CommonUtil.ConvertToDouble(objCount);
                }
                else if (dgv.DataSource is DataView)
                {
                    object objCount = (dgv.DataSource as DataView).Table.Compute("Sum(" + strColumnName + ")", (dgv.DataSource as DataView).RowFilter);
                    dCount = CommonUtil.ConvertToDouble(objCount);
                }
                else
                {
                    // Sources other than DataTable or DataView are summed from the grid cells,
                    // skipping the placeholder row.
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            dCount += CommonUtil.ConvertToDouble(row.Cells[strColumn].Value);
                        }
                    }
                }
                // Rounded to four decimals, in step with the "0.####" format set above.
                drTotalRow.Cells[strColumn].Value = Math.Round(dCount, 4);
            }
        }

        /// <summary>
        /// 统计DataGridView 某些列的总计
        /// </summary>
        /// <param name="strFilter">筛选的条件</param>
        /// <param name="dgv"></param>
        public static void TotalCount(string strFilter, DataGridView dgv, params string[] strColumns)
        {
            //判断" "参数是否为空
            if (strColumns == null || strColumns.Length == 0)
            {
                return;
            }

            //取出最后1行赋值汇总
            DataGridViewRow dr = dgv.Rows[dgv.Rows.Count - 1];
            //其它列就保留默认值

            ///计算某列的汇总
            dr.ReadOnly = true;
            dr.DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
            foreach (string strColumn in strColumns)
            {
                string strColumnName = dgv.Columns[strColumn].DataPropertyName;
                dgv.Columns[strColumn].DefaultCellStyle.Format = "0.####";
                // As in the filtered TotalAmount, a DataView is replaced by its Table, so only
                // strFilter limits the rows.
                DataTable dataTable = dgv.DataSource is DataView ? (dgv.DataSource as DataView).Table : (DataTable)dgv.DataSource;

                // A DataView built from the table without a filter, then ToTable, gives a full
                // copy of the table, and the sum is computed over that copy with strFilter.
                DataView dv = new DataView(dataTable);
                DataTable dd = dv.ToTable();
                //从dataView转成DataTable

                object objCount = dv.ToTable().Compute("Sum(" + strColumnName + ")", strFilter);
                double dCount = CommonUtil.ConvertToDouble(objCount);
                dr.Cells[strColumn].Value = Math.Round(dCount, 4);
            }
        }


        /// <summary>
        /// 在单元格值改变事件中,对金额类的数进行四舍五入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void AmountFormat(object sender, DataGridViewCellEventArgs e, params string[] strColumns)
        {
            // Header cells report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridView dgv = sender as DataGridView;
            // The loop breaks when the edited column's name is listed and returns once it reaches
            // the last listed name without a match; e.g. with {"colAmount","colTax"}, an edit in
            // colPrice returns on "colTax". With an empty list the loop does not run, and any
            // column is rounded.
            foreach (string str in strColumns)
            {
                if (dgv.Columns[e.ColumnIndex].Name == str)
                {
                    break;
                }
                else if (str == strColumns[strColumns.Length - 1])
                {
                    return;
                }
            }

            // Only non-empty values that CommonUtil accepts as numeric are rounded, so text
            // entries are left as typed.
            if (dgv[e.ColumnIndex, e.RowIndex].Value != null && dgv[e.ColumnIndex, e.RowIndex].Value.ToString() != ""
                && CommonUtil.IsNumeric(dgv[e.ColumnIndex, e.RowIndex].Value.ToString()))
            {
                // The cell is given a double, e.g. "3.14159" becomes 3.14.
                dgv[e.ColumnIndex, e.RowIndex].Value = Math.Round(
                    double.Parse(dgv[e.ColumnIndex, e.RowIndex].Value.ToString()), 2);
            }
        }

        /// <summary>
        /// 将DataTable的数据逐行填充到DataGridView中
        /// </summary>
        public static void DataGridViewBind(DataGridView dataGridView1, DataTable dt, bool bAllowGridNewRow)
        {
            dataGridView1.Rows.Clear();

            // With bAllowGridNewRow one extra row is made, e.g. 5 data rows give RowCount 6.
            // Otherwise RowCount is only set when the table has rows or adding is off, so an empty
            // table leaves the grid as Clear left it.
            if (bAllowGridNewRow)
                dataGridView1.RowCount = dt.Rows.Count + 1;
            else if (dt.Rows.Count > 0 || !dataGridView1.AllowUserToAddRows)
                dataGridView1.RowCount = dt.Rows.Count;

            int iRowIndex = 0;
            foreach (DataRow dr in dt.Rows)
            {
                DataGridViewRow row = dataGridView1.Rows[iRowIndex];
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    // If a lookup or assignment throws, for example a grid column whose
                    // DataPropertyName is not a column of dt, that cell stays unset and the loop
                    // goes on.
                    try
                    {
                        // Columns with a "#" format get the raw value so the numeric format
                        // applies; all others get the value's text.
                        if (dataGridView1.Columns[row.Cells[i].ColumnIndex].DefaultCellStyle.Format.Contains("#"))
                        {
                            row.Cells[i].Value = dr[dataGridView1.Columns[i].DataPropertyName];
                        }
                        else
                        {
                            row.Cells[i].Value = dr[dataGridView1.Columns[i].DataPropertyName].ToString();
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                iRowIndex++;
            }
        }

        /// <summary>
        /// DataGriview中，两个以上Row对象上移或下移，在绑定数据源的情况下进行
        /// 注：代码仅复制Row对象，控件的Binding状态在移动后会发生变化
        /// </summary>
        public static void DataGridViewSelectedRowsMove(DataGridView dgv, int iOffSet)
        {
            // A null grid, an empty grid or no selection leaves everything unchanged.
            if (dgv == null || dgv.Rows.Count <= 0 || dgv.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewSelectedRowCollection rows = dgv.SelectedRows;

            // 1. 得到原始数据中需要移动数据的索引
            int iOldFirstRowIndex = dgv.Rows.Count;
            foreach (DataGridViewRow row in rows)
            {
                // Finds the lowest index among the selected rows; the move starts there.
                iOldFirstRowIndex = Math.Min(iOldFirstRowIndex, row.Cells[0].RowIndex);
            }

            // 2. 确定放置此数据的索引
            long lNewFirstRowIndex = iOldFirstRowIndex + iOffSet;
            // A target before the top is clamped to 0, e.g. rows 0 and 1 with offset -1 stay at 0.
            if (lNewFirstRowIndex < 0)
            {
                lNewFirstRowIndex = 0;
            }

            // 3. 拷贝选中的行到一个临时的集合
            DataTable dt = (DataTable)dgv.DataSource;
            int iMoveRowCount = rows.Count;
            DataGridViewRow[] copiedRows = new DataGridViewRow[rows.Count];
            DataRow[] copiedDataRow = new DataRow[rows.Count];
            // Each pass copies and removes the row at iOldFirstRowIndex, since a removal shifts
            // the next row into that index; so the block moved is iMoveRowCount consecutive rows
            // from the lowest selected index. The DataSource must be a DataTable.
            for (int i = iOldFirstRowIndex; i < iOldFirstRowIndex + iMoveRowCount; i++)
            {
                copiedDataRow[i - iOldFirstRowIndex] = dt.NewRow();
                copiedDataRow[i - iOldFirstRowIndex].ItemArray = dt.Rows[iOldFirstRowIndex].ItemArray;
                dt.Rows.RemoveAt(iOldFirstRowIndex);

            }

            // 5. 粘贴行对象
            if (lNewFirstRowIndex > dgv.RowCount)
            {
                // After removal the target is clamped to the current RowCount so InsertAt stays in
                // range.
                lNewFirstRowIndex = dgv.RowCount;
            }

            // Example: 5 rows, rows 1 and 2 selected, offset 1: they are removed from index 1 and
            // inserted at 2 and 3.
            for (int i = (int)lNewFirstRowIndex; i < (int)lNewFirstRowIndex + iMoveRowCount; i++)
            {
                dt.Rows.InsertAt(copiedDataRow[i - (int)lNewFirstRowIndex], i);
            }

            //清除原来选中的行，需要重新取值才能彻底清除选中状态
            rows = dgv.SelectedRows;
            // SelectedRows is read again after the data change so selections on the rebuilt rows
            // are cleared.
            foreach (DataGridViewRow row in rows)
            {
                row.Selected = false;
            }

            // 选中新粘贴的行
            DataGridViewCell cell = null;
            int iColumIndex = 0;
            // Looks for the first visible non-button cell of the first moved row to make it
            // current; if there is none, the last cell checked is used.
            for (int i = 0; i < dgv.Rows[(int)lNewFirstRowIndex].Cells.Count; i++)
            {
                cell = dgv.Rows[(int)lNewFirstRowIndex].Cells[i];
                if (cell.Visible && dgv.Columns[cell.ColumnIndex].GetType() != typeof(DataGridViewButtonColumn))
                {
                    iColumIndex = i;
                    break;
                }
            }

            dgv.CurrentCell = cell;

            // Rows are selected after CurrentCell is set, because setting CurrentCell can change
            // the selection.
            for (int i = (int)lNewFirstRowIndex; i < (int)lNewFirstRowIndex + iMoveRowCount; i++)
            {
                dgv.Rows[i].Selected = true;
            }
        }

        /// <summary>
        /// 合并明细界面，增加OriStarIndex列之后，为保证行号正确，进行绑定时的DataGridViewBind方法
        /// </summary>
        public static void BindGridViewWithOriIndex(DataGridView dgv, DataTable dt, bool bHasTotal)
        {
            int iRowIndex = 0;

            // The selected position is taken before rebinding, since setting DataSource rebuilds
            // the rows.
            if (dgv.SelectedRows.Count > 0)
            {
                iRowIndex = dgv.SelectedRows[0].Index;
            }

            dgv.DataSource = dt;

            if (dt.Rows.Count > 0)
            {
                // The index is clamped to the last row, or with bHasTotal to the row before it;
                // e.g. 10 rows with a total gives at most 8.
                if (iRowIndex > dgv.Rows.Count - (bHasTotal ? 2 : 1))
                {
                    iRowIndex = dgv.Rows.Count - (bHasTotal ? 2 : 1);
                }

                if (iRowIndex < 0)
                {
                    iRowIndex = 0;
                }

                if (dgv.Rows.Count > 0)
                {
                    dgv.Rows[iRowIndex].Selected = true;

                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        if (col.Visible)
                        {
                            // Focusing first and setting CurrentCell on the first visible column
                            // puts keyboard navigation on the kept row.
                            dgv.Focus();
                            dgv.CurrentCell = dgv[col.Index, iRowIndex];
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置Cell.Style.Format的格式
        /// </summary>
        public static void SetCellFormat(DataGridView dgv)
        {
            // Matching is by case-sensitive substring in this order, so a name holding both
            // "Amount" and "Price" gets the Amount format.
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (col.Name.Contains("Amount"))
                {
                    col.DefaultCellStyle.Format = "0.##";
                }
                else if (col.Name.Contains("Price"))
                {
                    col.DefaultCellStyle.Format = "0.########";
                }
                else if (col.Name.Contains("Count"))
                {
                    col.DefaultCellStyle.Format = "0.####";
                }
            }
            // These named columns are set after the loop so their formats replace any set by the
            // name matching.
            if (dgv.Columns.Contains("colDiscount"))
            {
                dgv.Columns["colDiscount"].DefaultCellStyle.Format = "0.####";
            }

            if (dgv.Columns.Contains("colTaxRate"))
            {
                dgv.Columns["colTaxRate"].DefaultCellStyle.Format = "0.##";
            }

            if (dgv.Columns.Contains("colPointRatio"))
            {
                dgv.Columns["colPointRatio"].DefaultCellStyle.Format = "0.##";
            }
            
        }

        /// <summary>
        /// 自定义排序
        /// 因为gridview的某些列的值是double类型， 但是显示的时候，显示的是文本类型的"19.8"
        /// 因此，默认的排序回容易导致排序错乱
        /// </summary>
        public static void SortCompare(ref DataGridViewSortCompareEventArgs e)
        {
            // Columns named like numeric fields are compared by value; e.g. 19.8 against 2 gives
            // 1, while text comparison would put "19.8" first.
            if (e.Column.Name.Contains("Price") || e.Column.Name.Contains("Count") || e.Column.Name.Contains("Amount") ||
                e.Column.Name.Contains("Discount") || e.Column.Name.Contains("TaxRate") ||
                e.Column.Name.Contains("PointRatio") || e.Column.Name.Contains("Point"))
            {
                // Two nulls or equal text count as equal.
                if ((e.CellValue1 == null && e.CellValue2 == null)|| (e.CellValue1 != null && e.CellValue2 != null && e.CellValue1.ToString() == e.CellValue2.ToString()))
                {
                    //都为空或者值相等
                    e.SortResult = 0;
                }
                else
                {
                    //有精度问题的值，比如 1.23456*1.2=1.481472， 有可能第8位小数差上1e-8（1.48147201）导致无法单据显示正常，因此设置下差值超过1e-8待比较
                    e.SortResult = CommonUtil.ConvertToDouble(e.CellValue1) - CommonUtil.ConvertToDouble(e.CellValue2) >= 1e-8 ? 1 : -1;
                }
            }
            else
            {
                // Other columns compare as text with culture rules, null taken as an empty string.
                e.SortResult = string.Compare(e.CellValue1 == null ? "" : e.CellValue1.ToString(), e.CellValue2 == null ? "" : e.CellValue2.ToString());
            }
            // Handled must be true or the grid ignores SortResult and uses its own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// 注册DataGridView滚动到最后的事件
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="onScrollToEnd"></param>
        public static void RegistScrollToEndEvent(DataGridView grid, EventHandler onScrollToEnd)
        {
            // Each call adds another handler, so registering twice raises the callback twice.
            grid.Scroll += (sender, e) =>
            {
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    //如果滚动到底了
                    if ((e.NewValue + grid.DisplayedRowCount(false) == grid.Rows.Count) && onScrollToEnd != null)
                    {
                        // The grid is passed as sender and the event arguments are null.
                        onScrollToEnd.Invoke(grid, null);
                    }
                }
            };
        }
    }
}
