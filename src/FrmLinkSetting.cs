/*
 * Manages stored database links. The grid lists links from LinkHelper, and clicking a row copies
 * that link into the input fields and keeps its id in selectedLinkId. The buttons add, update,
 * delete or test a link, each using a model that GetModel builds from the fields; a null model
 * stops the action. After add, update or delete the grid is rebound, and update and delete also
 * clear the fields and the selection.
 */
using DTE.AppCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DTE
{
    public partial class FrmLinkSetting : Form
    {
        private readonly LinkHelper linkHelper = new LinkHelper();
        /// <summary>
        /// 表格中点选的链接编号，未选时为 null
        /// </summary>
        private string selectedLinkId;

        public FrmLinkSetting()
        {
            InitializeComponent();
            // 只显示设计器中定义的列（不显示密码）
            dgvMain.AutoGenerateColumns = false;
        }

        private void FrmLinkSetting_Load(object sender, EventArgs e)
        {
            BindLink();
        }

        //绑定未删除的链接
        private void BindLink()
        {
            // A null result from GetLinkList is treated as an empty list. ToList turns the
            // filtered sequence into a list, because the grid binds to a list and not to a plain
            // enumerable; links whose name equals "已删除" are hidden.
            List<LinkModel> list = linkHelper.GetLinkList() ?? new List<LinkModel>();
            dgvMain.DataSource = list.Where(d => d.LinkName != "已删除").ToList();
        }

        private void dgvMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is clicked, and the header has no bound item.
            if (e.RowIndex < 0)
                return;
            LinkModel model = dgvMain.Rows[e.RowIndex].DataBoundItem as LinkModel;
            if (model == null)
                return;
            selectedLinkId = model.LinkId;
            cmbLinkType.SelectedItem = model.LinkType;
            txtLinkName.Text = model.LinkName;
            txtLinkIp.Text = model.LinkIp;
            txtLinkPort.Text = model.LinkPort;
            txtLinkDataBase.Text = model.LinkDataBase;
            txtLinkUser.Text = model.LinkUser;
            // The box shows the decode result of the stored value, and GetModel passes the box
            // text through encode again when saving.
            txtLinkPassword.Text = EncryptionDecryption.decode(model.LinkPassword);
        }

        /// <summary>
        /// 由输入框生成链接，缺项时提示并返回 null
        /// </summary>
        private LinkModel GetModel(string linkId)
        {
            // The checks run in field order and stop at the first blank field, so only one warning
            // is shown. Text is neither trimmed nor format-checked, so a port such as "abc"
            // passes.
            string linkType = cmbLinkType.SelectedItem as string;
            if (string.IsNullOrWhiteSpace(linkType))
            {
                MessageShow.ShowWarn("请选择 数据库类型"); return null;
            }
            if (string.IsNullOrWhiteSpace(txtLinkName.Text))
            {
                MessageShow.ShowWarn("请填写 链接名称"); return null;
            }
            if (string.IsNullOrWhiteSpace(txtLinkIp.Text))
            {
                MessageShow.ShowWarn("请填写 数据库IP"); return null;
            }
            // SQLServer 可不填端口
            if (linkType != "SQLServer" && string.IsNullOrWhiteSpace(txtLinkPort.Text))
            {
                MessageShow.ShowWarn("请填写 端口"); return null;
            }
            if (string.IsNullOrWhiteSpace(txtLinkDataBase.Text))
            {
                MessageShow.ShowWarn("请填写 数据库名"); return null;
            }
            if (string.IsNullOrWhiteSpace(txtLinkUser.Text))
            {
                MessageShow.ShowWarn("请填写 用户名"); return null;
            }
            if (string.IsNullOrWhiteSpace(txtLinkPassword.Text))
            {
                MessageShow.ShowWarn("请填写 密码"); return null;
            }
            // linkId is used unchanged: a new number from btnAdd, selectedLinkId from update, or
            // null from btnTest when no row has been clicked.
            return new LinkModel()
            {
                LinkId = linkId,
                LinkType = linkType,
                LinkName = txtLinkName.Text,
                LinkIp = txtLinkIp.Text,
                LinkPort = txtLinkPort.Text,
                LinkDataBase = txtLinkDataBase.Text,
                LinkUser = txtLinkUser.Text,
                LinkPassword = EncryptionDecryption.encode(txtLinkPassword.Text)
            };
        }

        private void ClearFields()
        {
            // Once the selection is reset, update and delete warn until another row is clicked.
            selectedLinkId = null;
            cmbLinkType.SelectedIndex = -1;
            txtLinkName.Text = "";
            txtLinkIp.Text = "";
            txtLinkPort.Text = "";
            txtLinkDataBase.Text = "";
            txtLinkUser.Text = "";
            txtLinkPassword.Text = "";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // 新编号取全部链接（含已删除）中最大的数字编号加一
            List<LinkModel> list = linkHelper.GetLinkList() ?? new List<LinkModel>();
            // Non-numeric ids count as 0, and DefaultIfEmpty keeps Max from throwing on an empty
            // list. For example, ids "1", "3" and "abc" give 1, 3 and 0, so the new id is "4";
            // with no links the new id is "1".
            int maxId = list.Select(d => int.TryParse(d.LinkId, out int id) ? id : 0).DefaultIfEmpty(0).Max();
            LinkModel model = GetModel((maxId + 1).ToString());
            if (model == null)
                return;
            linkHelper.AddLink(model);
            BindLink();
            MessageShow.ShowSign("操作成功！");
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (selectedLinkId == null)
            {
                MessageShow.ShowWarn("请先选择链接"); return;
            }
            LinkModel model = GetModel(selectedLinkId);
            if (model == null)
                return;
            // The model keeps the selected id, and every other field comes from the inputs.
            linkHelper.Update(model);
            BindLink();
            ClearFields();
            MessageShow.ShowSign("操作成功！");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (selectedLinkId == null)
            {
                MessageShow.ShowWarn("请先选择链接"); return;
            }
            // 软删除：名称改为“已删除”
            linkHelper.Delete(new LinkModel() { LinkId = selectedLinkId });
            // The link drops out of the grid only if its name now matches the filter in BindLink.
            BindLink();
            ClearFields();
            MessageShow.ShowSign("操作成功！");
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // A test needs no selected row and saves nothing. It checks the current, possibly
            // unsaved, inputs.
            LinkModel model = GetModel(selectedLinkId);
            if (model == null)
                return;
            try
            {
                // Any exception, whether from building the string or from opening the connection,
                // is shown as a failure with its message.
                string connStr = linkHelper.GetLinkStr(model);
                switch (model.LinkType)
                {
                    case "SQLServer":
                        new SqlAccess(connStr).TestOpen();
                        break;
                    case "MySQL":
                        new MySqlHelper(connStr).TestOpen();
                        break;
                    case "Oracle":
                        // The value of GetOracleConnectionAndOpen is passed straight to
                        // CloseOracleConnection.
                        var helper = new OracleHelper(connStr);
                        helper.CloseOracleConnection(helper.GetOracleConnectionAndOpen);
                        break;
                }
                MessageShow.ShowSign("连接成功");
            }
            catch (Exception ex)
            {
                MessageShow.ShowWarn("连接失败：" + ex.Message);
            }
        }
    }
}
