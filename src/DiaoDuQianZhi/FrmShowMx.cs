/*
 * Shows a DataTable in a read-only grid whose columns are built by the caller's PubMethod;
 * dtSource and pubMethod must both be set before the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DTE.AppCode;

namespace DTE.DiaoDuQianZhi
{
    public partial class FrmShowMx : Form
    {
        public FrmShowMx()
        {
            InitializeComponent();
            // 列由 PubMethod.DoDataGridView 生成
            this.dgvMain.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 要显示的数据
        /// </summary>
        public DataTable dtSource { get; set; }

        /// <summary>
        /// 调用方的 PubMethod，带着中文字段信息
        /// </summary>
        public PubMethod pubMethod { get; set; }

        private void FrmShowMx_Load(object sender, EventArgs e)
        {
            string msg = "";
            // Columns are built before the table is bound, and any message they produce is shown
            // only after binding.
            pubMethod.DoDataGridView(dtSource, ref dgvMain, ref msg);
            dgvMain.DataSource = dtSource;
            if (!string.IsNullOrWhiteSpace(msg))
            {
                MessageShow.ShowWarn(msg);
            }
        }
    }
}
