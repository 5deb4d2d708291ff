/*
 * Edits one scheduling item's settings in AutomaticScheduling.ini. On load it fills the link
 * drop-down from LinkHelper and reads each key of section "UcItem"+UcID into the controls. Save
 * writes the trimmed values back under the same keys. The caller must set UcID before the form
 * loads, since Section is built from it. Save sets DialogResult to OK only once a link and a
 * stored procedure are given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DTE.AppCode;

namespace DTE.DiaoDuQianZhi
{
    public partial class FrmSetting : Form
    {
        public FrmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 对应配置节 UcItem + UcID
        /// </summary>
        public string UcID { get; set; }

        /// <summary>
        /// 与 UcAutoRunTAskView.Init 读取的是同一个文件
        /// </summary>
        private readonly string iniPath = Path.Combine(Application.StartupPath, "ini", "AutomaticScheduling.ini");

        /// <summary>
        /// Recomputed on each use: a UcID of "2" gives section "UcItem2", and a null UcID gives
        /// "UcItem".
        /// </summary>
        private string Section
        {
            get
            {
                return "UcItem" + this.UcID;
            }
        }

        private void FrmSetting_Load(object sender, EventArgs e)
        {
            // 加载未删除的数据库链接
            List<LinkModel> links = new LinkHelper().GetLinkList() ?? new List<LinkModel>();
            // Links named "已删除" are dropped before binding, and this same filtered list is later
            // searched by index, so positions in links match the combo's items.
            links = links.Where(d => d.LinkName != "已删除").ToList();
            this.cmbToLink.DisplayMember = "LinkName";
            this.cmbToLink.ValueMember = "LinkId";
            this.cmbToLink.DataSource = links;

            Ini ini = new Ini(iniPath);
            this.txtText.Text = ini.ReadValue(Section, "Text");
            string toLinkId = ini.ReadValue(Section, "ToLinkId");
            // A blank stored id leaves nothing selected. An id missing from the filtered list also
            // yields -1 from FindIndex, so a deleted link shows as unselected and Save will then
            // refuse until one is picked.
            this.cmbToLink.SelectedIndex = string.IsNullOrWhiteSpace(toLinkId) ? -1 : links.FindIndex(d => d.LinkId == toLinkId);
            this.txtProc.Text = ini.ReadValue(Section, "proc");
            this.txtSearchType.Text = ini.ReadValue(Section, "searchType");
            this.txtRunType.Text = ini.ReadValue(Section, "runType");
            this.txtShowMxType.Text = ini.ReadValue(Section, "showMxType");
            this.txtShowErrType.Text = ini.ReadValue(Section, "showErrType");
            this.txtSetManualType.Text = ini.ReadValue(Section, "setManualType");
            this.txtRunInterval.Text = ini.ReadValue(Section, "tiRunInterval");
            this.txtRefreshInterval.Text = ini.ReadValue(Section, "tiRefreshInterval");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.cmbToLink.SelectedValue == null)
            {
                MessageShow.ShowWarn("请选择数据库链接");
                return;
            }
            if (string.IsNullOrWhiteSpace(this.txtProc.Text))
            {
                MessageShow.ShowWarn("请填写存储过程");
                return;
            }

            // The ini folder may not exist on first save, so it is created before any value is
            // written.
            string dir = Path.GetDirectoryName(iniPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            Ini ini = new Ini(iniPath);
            ini.WriteValue(Section, "Text", this.txtText.Text.Trim());
            ini.WriteValue(Section, "ToLinkId", this.cmbToLink.SelectedValue.ToString());
            ini.WriteValue(Section, "proc", this.txtProc.Text.Trim());
            ini.WriteValue(Section, "searchType", this.txtSearchType.Text.Trim());
            ini.WriteValue(Section, "runType", this.txtRunType.Text.Trim());
            ini.WriteValue(Section, "showMxType", this.txtShowMxType.Text.Trim());
            ini.WriteValue(Section, "showErrType", this.txtShowErrType.Text.Trim());
            ini.WriteValue(Section, "setManualType", this.txtSetManualType.Text.Trim());
            ini.WriteValue(Section, "tiRunInterval", this.txtRunInterval.Text.Trim());
            ini.WriteValue(Section, "tiRefreshInterval", this.txtRefreshInterval.Text.Trim());

            // The OK result tells the caller that the file now holds the new values.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
