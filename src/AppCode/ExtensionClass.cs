/*
 * Extension methods shared by the grid forms and the data layer: grid styling,
 * `ISupportInitialize` wrappers, and a rule that classifies command text. `SetTheme` applies the
 * base look through `SetThemeWithoutXh` and then attaches `DataGridViewRowPostPaint.PostPaint`.
 * Row numbers and per-row colours therefore appear only on grids styled through `SetTheme`.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DTE.AppCode
{
    public static class ExtensionClass
    {
        public static void SetTheme(this DataGridView dgvMain)
        {
            dgvMain.SetThemeWithoutXh();
            // Each call adds another handler, so calling `SetTheme` twice on one grid makes
            // `PostPaint` run twice per row.
            dgvMain.RowPostPaint += delegate(object obj, DataGridViewRowPostPaintEventArgs e)
            {
                DataGridViewRowPostPaint.PostPaint(obj, e);
            };
        }
        public static void SetThemeWithoutXh(this DataGridView dgvMain)
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            // This is the same grey that `PostPaint` uses as the starting background of odd rows.
            DataGridViewCellStyle alternatingRowsDefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.FromArgb(220, 220, 220)
            };
            dgvMain.BackgroundColor = Color.White;
            dgvMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = Color.White;
            // The font applies only to column headers, since this style is assigned to
            // `ColumnHeadersDefaultCellStyle`.
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            dgvMain.ColumnHeadersDefaultCellStyle = style;
            dgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMain.GridColor = Color.Silver;
            dgvMain.AlternatingRowsDefaultCellStyle = alternatingRowsDefaultCellStyle;
            dgvMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgvMain.RowTemplate.Height = 23;
            dgvMain.AllowUserToAddRows = false;
            dgvMain.AllowUserToDeleteRows = false;
        }
        public static void BeginInit(this DataGridView dgvMain)
        {
            ((ISupportInitialize)dgvMain).BeginInit();
        }
        public static void EndInit(this DataGridView dgvMain)
        {
            ((ISupportInitialize)dgvMain).EndInit();
        }
        /// <summary>
        /// 带空白的是SQL语句，否则是存储过程名
        /// </summary>
        public static CommandType ToCommandType(this string cmdText)
        {
            // Any whitespace left after trimming means SQL text. For example, "select * from T"
            // gives `Text`, while " usp_Load " trims to "usp_Load" and gives `StoredProcedure`; an
            // empty string also gives `StoredProcedure`.
            return cmdText.Trim().Any(char.IsWhiteSpace) ? CommandType.Text : CommandType.StoredProcedure;
        }
    }
}
