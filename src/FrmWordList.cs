/*
 * Shows every entry of WordList as a checkbox, pre-checking those that also appear in SourceList.
 * On OK, SourceList is replaced with the checked entries in list order; on cancel it is left as
 * passed in. Flag only changes the window title, so callers must set WordList before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DTE
{
    public partial class FrmWordList : Form
    {
        /// <summary>
        /// 可选的全部字段
        /// </summary>
        public List<string> WordList { get; set; }
        /// <summary>
        /// 传入时为已选字段（可为 null），确定后为勾选的字段
        /// </summary>
        public List<string> SourceList { get; set; }
        /// <summary>
        /// 0 字段，1 关键字
        /// </summary>
        public int Flag { get; set; }

        public FrmWordList()
        {
            InitializeComponent();
        }

        private void FrmWordList_Load(object sender, EventArgs e)
        {
            this.Text = Flag == 1 ? "选择关键字" : "选择字段";
            clbWord.Items.Clear();
            foreach (string word in WordList)
            {
                // A word is pre-checked only if SourceList is not null and contains it by exact
                // string match.
                clbWord.Items.Add(word, SourceList != null && SourceList.Contains(word));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // This replaces SourceList with a new list, so the list the caller passed in is not
            // changed.
            SourceList = clbWord.CheckedItems.Cast<string>().ToList();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
