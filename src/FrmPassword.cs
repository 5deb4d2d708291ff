/*
 * Checks a typed password. OK sets DialogResult.OK, which closes a modal dialog, only when the
 * text equals EncryptionDecryption.getPwd(). A mismatch shows a warning and leaves the dialog
 * open.
 */
using DTE.AppCode;
using System;
using System.Windows.Forms;

namespace DTE
{
    public partial class FrmPassword : Form
    {
        public FrmPassword()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // 密码取自 ini/cb_habit.ini
            if (txtPassword.Text == EncryptionDecryption.getPwd())
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageShow.ShowWarn("密码错误");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
