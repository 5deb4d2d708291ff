using System;
using System.Drawing;
using System.Windows.Forms;

namespace DTE.AppCode
{
    public class DataGridViewRowPostPaint
    {
        public static void PostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView == null)
            {
                return;
            }
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView.RowHeadersDefaultCellStyle.Font, rectangle, dataGridView.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            bool flag = false;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle
            {
                BackColor = ((e.RowIndex % 2 != 0) ? Color.FromArgb(220, 220, 220) : Color.White)
            };
            if (dataGridView.Columns.Contains("_fColor") && dataGridView.Rows[e.RowIndex].Cells["_fColor"].Value != null && dataGridView.Rows[e.RowIndex].Cells["_fColor"].Value.ToString() != "")
            {
                flag = true;
                string[] array = dataGridView.Rows[e.RowIndex].Cells["_fColor"].Value.ToString().Split(',');
                dataGridViewCellStyle.ForeColor = Color.FromArgb(int.Parse(array[0]), int.Parse(array[1]), int.Parse(array[2]));
            }
            if (dataGridView.Columns.Contains("_bgcolor") && dataGridView.Rows[e.RowIndex].Cells["_bgcolor"].Value != null && dataGridView.Rows[e.RowIndex].Cells["_bgcolor"].Value.ToString() != "")
            {
                flag = true;
                if (dataGridView.Rows[e.RowIndex].Cells["_bgcolor"].Value.ToString() == "255,255,255" && e.RowIndex % 2 != 0)
                {
                    dataGridViewCellStyle.BackColor = Color.FromArgb(220, 220, 220);
                }
                else
                {
                    string[] array2 = dataGridView.Rows[e.RowIndex].Cells["_bgcolor"].Value.ToString().Split(',');
                    dataGridViewCellStyle.BackColor = Color.FromArgb(int.Parse(array2[0]), int.Parse(array2[1]), int.Parse(array2[2]));
                }
            }
            if (dataGridView.Columns.Contains("_bColor") && dataGridView.Rows[e.RowIndex].Cells["_bColor"].Value != null && dataGridView.Rows[e.RowIndex].Cells["_bColor"].Value.ToString() != "")
            {
                flag = true;
                if (dataGridView.Rows[e.RowIndex].Cells["_bColor"].Value.ToString() == "255,255,255" && e.RowIndex % 2 != 0)
                {
                    dataGridViewCellStyle.BackColor = Color.FromArgb(220, 220, 220);
                }
                else
                {
                    string[] array3 = dataGridView.Rows[e.RowIndex].Cells["_bColor"].Value.ToString().Split(',');
                    dataGridViewCellStyle.BackColor = Color.FromArgb(int.Parse(array3[0]), int.Parse(array3[1]), int.Parse(array3[2]));
                }
            }
            if (flag)
            {
                dataGridView.Rows[e.RowIndex].DefaultCellStyle = dataGridViewCellStyle;
            }
        }
    }
}
