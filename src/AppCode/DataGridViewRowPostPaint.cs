/*
 * Draws a one-based row number into each DataGridView row header and applies per-row colours taken
 * from the optional `_fColor`, `_bgcolor` and `_bColor` columns. `ExtensionClass.SetTheme`
 * attaches `PostPaint` to `RowPostPaint`. `PostPaint` draws the number first. It then builds one
 * style that starts from the alternating grey/white background, lets `_fColor` set the text colour
 * and `_bgcolor` then `_bColor` set the background. The style is assigned to the row only when at
 * least one of those columns held a value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DTE.AppCode
{
    public class DataGridViewRowPostPaint
    {
        public static void PostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // A null sender casts to null and returns below; a sender that is not a DataGridView
            // throws at the cast.
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView == null)
            {
                return;
            }
            // The box is 4 pixels narrower than the header, so the right-aligned number stops
            // short of the header's right edge; for example, a 41-pixel header gives a 37-pixel
            // box.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView.RowHeadersWidth - 4, e.RowBounds.Height);
            // `RowIndex` is zero-based, so the first row shows "1".
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView.RowHeadersDefaultCellStyle.Font, rectangle, dataGridView.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            bool hasColor = false;
            // Odd rows start grey (220,220,220), matching the `AlternatingRowsDefaultCellStyle`
            // set by `SetThemeWithoutXh`; even rows start white. For example, `RowIndex` 3 starts
            // grey.
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle
            {
                BackColor = ((e.RowIndex % 2 != 0) ? Color.FromArgb(220, 220, 220) : Color.White)
            };
            if (dataGridView.Columns.Contains("_fColor") && dataGridView.Rows[e.RowIndex].Cells["_fColor"].Value != null && dataGridView.Rows[e.RowIndex].Cells["_fColor"].Value.ToString() != "")
            {
                hasColor = true;
                // The value must be "R,G,B" with at least three integer parts, each from 0 to 255.
                // Fewer parts throw `IndexOutOfRangeException`, non-numbers throw
                // `FormatException`, and values out of range throw from `FromArgb`.
                string[] foreRgb = dataGridView.Rows[e.RowIndex].Cells["_fColor"].Value.ToString().Split(',');
                dataGridViewCellStyle.ForeColor = Color.FromArgb(int.Parse(foreRgb[0]), int.Parse(foreRgb[1]), int.Parse(foreRgb[2]));
            }
            if (dataGridView.Columns.Contains("_bgcolor") && dataGridView.Rows[e.RowIndex].Cells["_bgcolor"].Value != null && dataGridView.Rows[e.RowIndex].Cells["_bgcolor"].Value.ToString() != "")
            {
                hasColor = true;
                // Pure white on an odd row is replaced by the alternating grey so the striping
                // survives. For example, "255,255,255" gives grey on `RowIndex` 1 and white on
                // `RowIndex` 2.
                if (dataGridView.Rows[e.RowIndex].Cells["_bgcolor"].Value.ToString() == "255,255,255" && e.RowIndex % 2 != 0)
                {
                    dataGridViewCellStyle.BackColor = Color.FromArgb(220, 220, 220);
                }
                else
                {
                    string[] bgRgb = dataGridView.Rows[e.RowIndex].Cells["_bgcolor"].Value.ToString().Split(',');
                    dataGridViewCellStyle.BackColor = Color.FromArgb(int.Parse(bgRgb[0]), int.Parse(bgRgb[1]), int.Parse(bgRgb[2]));
                }
            }
            // This runs after `_bgcolor`, so when both columns hold a value, `_bColor` decides the
            // background.
            if (dataGridView.Columns.Contains("_bColor") && dataGridView.Rows[e.RowIndex].Cells["_bColor"].Value != null && dataGridView.Rows[e.RowIndex].Cells["_bColor"].Value.ToString() != "")
            {
                hasColor = true;
                if (dataGridView.Rows[e.RowIndex].Cells["_bColor"].Value.ToString() == "255,255,255" && e.RowIndex % 2 != 0)
                {
                    dataGridViewCellStyle.BackColor = Color.FromArgb(220, 220, 220);
                }
                else
                {
                    string[] backRgb = dataGridView.Rows[e.RowIndex].Cells["_bColor"].Value.ToString().Split(',');
                    dataGridViewCellStyle.BackColor = Color.FromArgb(int.Parse(backRgb[0]), int.Parse(backRgb[1]), int.Parse(backRgb[2]));
                }
            }
            if (hasColor)
            {
                // The row's whole `DefaultCellStyle` is replaced by the new object; rows with no
                // colour column values keep their existing style.
                dataGridView.Rows[e.RowIndex].DefaultCellStyle = dataGridViewCellStyle;
            }
        }
    }
}
