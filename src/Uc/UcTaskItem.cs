/*
 * Edits the target side of one transfer task: the database link and table to write to, the SQL
 * operation, and four ordered column lists that pair source fields and keys with target fields and
 * keys. On Load the two combo boxes are filled, and Bind copies any existing TaskItem into the
 * controls. TaskEndEdit later validates the controls and writes them back into TaskItem as
 * comma-joined strings. The add buttons read column names with a query that returns no rows, let
 * the user pick in FrmWordList and append the picks; the ▲, ▼ and ╳ buttons act on whichever list
 * their Tag names. BindLink keeps ToDbAccess matched to the chosen link, and the target add
 * buttons read through it.
 */
using DTE.AppCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DTE.Uc
{
    public class UcTaskItem : UserControl
    {
        /// <summary>
        /// Filled from lvFromWord's field column by TaskEndEdit, and from TaskItem.FromTableWord by
        /// Bind; TaskEndEdit requires its count to equal toWordList's, pairing entries by position.
        /// </summary>
        private List<string> fromWordList; //源数据对应字段
        /// <summary>
        /// Pairs by position with toKeyList; both may be empty, but TaskEndEdit rejects unequal
        /// counts.
        /// </summary>
        private List<string> fromKeyList;  //源数据对应关键字
        private List<string> toWordList;   //目标数据对应字段
        private List<string> toKeyList;    //目标数据对应关键字

        /// <summary>
        /// Assigned only in TaskEndEdit and copied straight into TaskItem there.
        /// </summary>
        private ESqlType toSqlType;     //目标操作类型
        private string toTable;         //目标表名
        /// <summary>
        /// When null at Load the control starts blank; TaskEndEdit creates it on the first
        /// successful save.
        /// </summary>
        public TaskItem TaskItem { get; set; }
        /// <summary>
        /// Must be set before Load, which copies it into cmbToLink; BindLink and
        /// cmbSqlType_SelectedIndexChanged look links up in it by LinkId.
        /// </summary>
        public List<LinkModel> linkSource { private get; set; }   //链接数据
        /// <summary>
        /// Turns the chosen LinkModel into the connection string in BindLink.
        /// </summary>
        public LinkHelper linkHelper { private get; set; }
        /// <summary>
        /// Rebuilt by BindLink for the selected link; btnAddToWord_Click and btnAddToKey_Click
        /// query the target table through it.
        /// </summary>
        IDbAccess ToDbAccess;
        /// <summary>
        /// Set by each add-button handler just before it is passed to FrmWordList.Flag; the field
        /// buttons set 0 and the key buttons set 1.
        /// </summary>
        int flag;  //0：词典   1：关键词
        private void BindLink()
        {
            // Finds the selected link by its id; if none matches, ToDbAccess keeps its previous
            // value.
            var targetDbLink = linkSource.FirstOrDefault(d => d.LinkId == cmbToLink.SelectedValue.ToString());
            if (targetDbLink == null) return;
            string constr = linkHelper.GetLinkStr(targetDbLink);
            // "SQLServer" and "Oracle" get their own access classes; any other LinkType falls
            // through to MySqlHelper.
            if (targetDbLink.LinkType == "SQLServer")
                ToDbAccess = new SqlAccess(constr);
            else if (targetDbLink.LinkType == "Oracle")
                ToDbAccess = new OracleHelper(constr);
            else
                ToDbAccess = new MySqlHelper(constr);
            // The operation combo can still be empty, for example while Load is filling the link
            // combo, so there is nothing to check yet.
            if (string.IsNullOrEmpty(cmbSqlType.Text)) return;
            if (targetDbLink.LinkType == "MySQL")
            {
                var type = (ESqlType)Enum.Parse(typeof(ESqlType), cmbSqlType.Text);
                // Merge cannot be kept on a MySQL link, so the combo falls back to the first name
                // in Enum.GetNames order.
                if (type == ESqlType.Merge)
                {
                    cmbSqlType.SelectedIndex = 0;
                    MessageShow.ShowWarn("MySQL不支持Merge语法");
                }
            }
        }
        public bool TaskEndEdit()
        {
            // The text comes from the Enum.GetNames list bound in Load, so it parses back to an
            // ESqlType value.
            toSqlType = (ESqlType)Enum.Parse(typeof(ESqlType), cmbSqlType.Text);
            toTable = txtToTable.Text;
            // Column 1 holds the field name and column 0 only its sequence number, so each list
            // keeps its display order.
            fromWordList = lvFromWord.Items.Cast<ListViewItem>().Select(d => d.SubItems[1].Text).ToList();
            fromKeyList = lvFromKey.Items.Cast<ListViewItem>().Select(d => d.SubItems[1].Text).ToList();
            toWordList = lvToWord.Items.Cast<ListViewItem>().Select(d => d.SubItems[1].Text).ToList();
            toKeyList = lvToKey.Items.Cast<ListViewItem>().Select(d => d.SubItems[1].Text).ToList();
            // At least one field pair is required; key lists may be empty.
            if (fromWordList.Count == 0 || toWordList.Count == 0)
            {
                MessageShow.ShowWarn("数据对应字段不能为空！");
                return false;
            }
            // Source and target fields are matched by position, so the counts must agree.
            if (fromWordList.Count != toWordList.Count)
            {
                MessageShow.ShowWarn("源数据对应字段和目标数据对应字段的个数必须相等！");
                return false;
            }
            if (fromKeyList.Count != toKeyList.Count)
            {
                MessageShow.ShowWarn("源数据对应关键字和目标数据对应关键字的个数必须相等！");
                return false;
            }
            // The TaskItem and its link fields are filled before the link check below, so a failed
            // check can still leave those fields changed.
            if (TaskItem == null) TaskItem = new TaskItem();
            TaskItem.ToLinkId = cmbToLink.SelectedValue.ToString();
            TaskItem.ToLinkName = cmbToLink.Text;
            if (string.IsNullOrWhiteSpace(TaskItem.ToLinkId))
            {
                MessageShow.ShowWarn("目标链接不能为空");
                return false;
            }
            TaskItem.ToSqlType = toSqlType;
            TaskItem.ToTable = toTable;
            // Example: target keys "id" and target fields "id","name" become ToTableKey "id" and
            // ToTableWord "id,name"; Bind splits them again on commas.
            TaskItem.ToTableKey = string.Join(",", toKeyList);
            TaskItem.ToTableWord = string.Join(",", toWordList);
            TaskItem.FromTableKey = string.Join(",", fromKeyList);
            TaskItem.FromTableWord = string.Join(",", fromWordList);
            return true;
        }
        private void Bind()
        {
            // With no TaskItem, only the connection for the default selected link is built and all
            // four lists stay empty.
            if (TaskItem == null)
            {
                BindLink();
                return;
            }
            // A saved link that is no longer in linkSource leaves the combo on its current
            // selection.
            if (linkSource.Any(d => d.LinkId == TaskItem.ToLinkId))
                cmbToLink.SelectedValue = TaskItem.ToLinkId;
            // Mono raises no SelectedValueChanged when the link was already selected
            if (ToDbAccess == null)
                BindLink();
            // Field strings are split without removing empties, so an empty FromTableWord yields
            // one blank field row.
            fromWordList = TaskItem.FromTableWord.Split(',').ToList();
            // 关键字可以为空，空串不拆出空白关键字
            fromKeyList = TaskItem.FromTableKey.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            toWordList = TaskItem.ToTableWord.Split(',').ToList();
            toKeyList = TaskItem.ToTableKey.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (fromWordList != null)
                BindListView(lvFromWord, fromWordList);
            if (fromKeyList != null)
                BindListView(lvFromKey, fromKeyList);
            if (toWordList != null)
                BindListView(lvToWord, toWordList);
            if (toKeyList != null)
                BindListView(lvToKey, toKeyList);
            // Setting Text selects the matching entry and can raise SelectedIndexChanged, which
            // runs the MySQL Merge check again.
            cmbSqlType.Text = TaskItem.ToSqlType.ToString();
            txtToTable.Text = TaskItem.ToTable;
        }
        /// <summary>
        /// Key is a row's sequence text before the move and Value its sequence number after it, so
        /// rows can be renumbered and then looked up by their old text.
        /// </summary>
        private class Kv
        {
            public string Key { get; set; }
            public int Value { get; set; }
        }
        //顺序调整，向上一级
        private void UpKeyDown(ListView lvView)
        {
            // Starting at the extremes lets the first selected row replace both bounds.
            int firstIndex = int.MaxValue;
            int endIndex = int.MinValue;
            // Each item becomes a Kv keyed by its current sequence text, with Value as its new
            // position. The sequence column must hold unique 1-based integers, which BindListView
            // and DeleteKeyDown maintain.
            List<Kv> kvs = lvView.Items.Cast<ListViewItem>().Select(d => new Kv() { Key = d.SubItems[0].Text, Value = int.Parse(d.SubItems[0].Text) }).ToList();
            List<Kv> selectedKvs = new List<Kv>();
            foreach (ListViewItem item in lvView.SelectedItems)
            {
                var num = int.Parse(item.SubItems[0].Text);
                selectedKvs.Add(new Kv() { Key = num.ToString(), Value = num - 1 });
                endIndex = endIndex < num ? num : endIndex;
                num -= 1;
                firstIndex = firstIndex > num ? num : firstIndex;
            }
            // firstIndex is the smallest target position; 0 means row 1 is selected, and the whole
            // move is cancelled. With nothing selected it stays int.MaxValue, and the loops below
            // change nothing.
            if (firstIndex <= 0) return;
            List<string> keys = selectedKvs.Select(d => d.Key).ToList();
            List<int> values = selectedKvs.Select(d => d.Value).ToList();
            // Rows in the range shift down past every target slot. Example with rows 1 to 5 and
            // rows 3 and 5 selected: targets are {2,4} and the range is 2 to 4, so row 2 goes to 3
            // and row 4 goes to 5.
            foreach (var kv in kvs.Where(d => d.Value < endIndex && d.Value >= firstIndex))
            {
                do
                {
                    kv.Value += 1;
                } while (values.Contains(kv.Value));
            }
            // Selected rows take their target last, overwriting any shift they received above; in
            // the example row 3 becomes 2 and row 5 becomes 4.
            foreach (var kv in kvs.Where(d => keys.Contains(d.Key)))
            {
                kv.Value = selectedKvs.First(d => d.Key == kv.Key).Value;
            }
            // Looking up by old text works only because the sequence numbers were unique before
            // the move.
            foreach (ListViewItem item in lvView.Items)
            {
                item.SubItems[0].Text = kvs.First(d => d.Key == item.SubItems[0].Text).Value.ToString();
            }
            // The comparer orders rows by the rewritten numbers, so the sort moves the rows
            // themselves; the example ends as old rows 1,3,2,5,4.
            lvView.ListViewItemSorter = new ListViewItemComparer();
            lvView.Sort();
            lvView.Focus();
        }
        //顺序调整，向下一级
        private void DownKeyDown(ListView lvView)
        {
            // These are the mirror of UpKeyDown: endIndex tracks the smallest selected number and
            // firstIndex the largest target position.
            int firstIndex = int.MinValue;
            int endIndex = int.MaxValue;
            List<Kv> kvs = lvView.Items.Cast<ListViewItem>().Select(d => new Kv() { Key = d.SubItems[0].Text, Value = int.Parse(d.SubItems[0].Text) }).ToList();
            List<Kv> selectedKvs = new List<Kv>();
            foreach (ListViewItem item in lvView.SelectedItems)
            {
                var num = int.Parse(item.SubItems[0].Text);
                selectedKvs.Add(new Kv() { Key = num.ToString(), Value = num + 1 });
                endIndex = endIndex > num ? num : endIndex;
                num += 1;
                firstIndex = firstIndex < num ? num : firstIndex;
            }
            // A target past the row count means the last row is selected, and the move is
            // cancelled.
            if (firstIndex > kvs.Count) return;
            List<string> keys = selectedKvs.Select(d => d.Key).ToList();
            List<int> values = selectedKvs.Select(d => d.Value).ToList();
            // Example with rows 1 to 5 and rows 1 and 3 selected: targets are {2,4}, so row 2 goes
            // to 1 and row 4 goes to 3; row 1 then takes 2 and row 3 takes 4.
            foreach (var kv in kvs.Where(d => d.Value > endIndex && d.Value <= firstIndex))
            {
                do
                {
                    kv.Value -= 1;
                } while (values.Contains(kv.Value));
            }
            foreach (var kv in kvs.Where(d => keys.Contains(d.Key)))
            {
                kv.Value = selectedKvs.First(d => d.Key == kv.Key).Value;
            }
            foreach (ListViewItem item in lvView.Items)
            {
                item.SubItems[0].Text = kvs.First(d => d.Key == item.SubItems[0].Text).Value.ToString();
            }
            lvView.ListViewItemSorter = new ListViewItemComparer();
            lvView.Sort();
            lvView.Focus();
        }

        //删除数据
        private void DeleteKeyDown(ListView lvView)
        {
            // The selection is copied to a list first because removing items changes SelectedItems
            // while it is being enumerated.
            foreach (var d in lvView.SelectedItems.Cast<ListViewItem>().ToList())
            {
                lvView.Items.Remove(d);
            }
            // Renumbering from 1 restores the unique, gap-free sequence numbers that UpKeyDown and
            // DownKeyDown parse.
            int num = 1;
            foreach (ListViewItem item in lvView.Items)
            {
                item.SubItems[0].Text = (num++).ToString();
            }
        }
        //排序
        class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// Never assigned, so it stays 0 and sorting always uses the sequence column.
            /// </summary>
            private int col;
            public int Compare(object x, object y)
            {
                ListViewItem listX = x as ListViewItem;
                ListViewItem listY = y as ListViewItem;
                // Subtraction gives the sign the sort needs; the numbers are small row positions.
                return int.Parse(listX.SubItems[col].Text) - int.Parse(listY.SubItems[col].Text);
            }
        }
        //绑定ListView数据
        private void BindListView(ListView lvView,List<string> source)
        {
            // Numbering continues after the existing rows; with 2 rows present, two new names get
            // 3 and 4.
            int num = lvView.Items.Count + 1;
            lvView.Items.AddRange(source.Select(d =>
            {
                var item = new ListViewItem();
                // A new item already has one subitem, so after this it has three; only the first
                // two fit the list's two columns.
                item.SubItems.AddRange(new[] { "序号", "字段" });
                item.SubItems[0].Text = (num++).ToString();
                item.SubItems[1].Text = d;
                return item;
            }).ToArray());
        }

        //绑定ListView数据
        private void BindListViewNoRepeat(ListView lvView, List<string> source)
        {
            int num = lvView.Items.Count + 1;
            // Only names not already in the list are appended; duplicates within source itself are
            // still added.
            List<string> sourceList = lvView.Items.Cast<ListViewItem>().Select(d => d.SubItems[1].Text).ToList();
            List<string> newlist = source.Where(d => !sourceList.Contains(d)).ToList();
            lvView.Items.AddRange(newlist.Select(d =>
            {
                var item = new ListViewItem();
                item.SubItems.AddRange(new[] { "序号", "字段" });
                item.SubItems[0].Text = (num++).ToString();
                item.SubItems[1].Text = d;
                return item;
            }).ToArray());
        }
        public UcTaskItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// linkSource is copied into a new list for the combo. The operation names must be bound
        /// before Bind sets cmbSqlType.Text.
        /// </summary>
        private void UcTaskItem_Load(object sender, EventArgs e)
        {
            cmbToLink.DataSource = new List<LinkModel>(linkSource);
            cmbToLink.DisplayMember = "LinkName";
            cmbToLink.ValueMember = "LinkId";
            cmbSqlType.DataSource = Enum.GetNames(typeof(ESqlType));
            Bind();
        }
        //获取源数据的字段添加到列表
        private void btnAddFromWord_Click(object sender, EventArgs e)
        {
            flag = 0;
            string fromSql = FrmTaskSetting.FromSqlTxt;
            if (string.IsNullOrWhiteSpace(fromSql))
            {
                MessageShow.ShowWarn("请填写   读取语句"); return;
            }
            string msg = "";
            // Wrapping the read statement as a derived table with WHERE 1=2 returns its columns
            // without fetching rows.
            DataTable dtFrom = FrmTaskSetting.FromDbAccess.ExecuteDataTable($"SELECT * FROM ({ fromSql }) a WHERE 1=2", ref msg);
            // A null table means the query failed, and msg carries the error text.
            if (dtFrom == null)
            {
                MessageShow.ShowWarn("出错了，请检查日志！" + msg); return;
            }

            var wordList = dtFrom.Columns.Cast<DataColumn>().Select(d => d.ColumnName).ToList();
            if (wordList == null) return;
            // No SourceList is passed here, and the picks are appended with BindListView, so the
            // same source field can be added more than once.
            FrmWordList frm = new FrmWordList
            {
                WordList = wordList,
                Flag = flag,
            };
            if (frm.ShowDialog() == DialogResult.OK)
            {
                List<string> source = frm.SourceList;
                BindListView(lvFromWord, source);
            }
        }
        private void btnAddFromKey_Click(object sender, EventArgs e)
        {
            flag = 1;
            string fromSql = FrmTaskSetting.FromSqlTxt;
            if (string.IsNullOrWhiteSpace(fromSql))
            {
                MessageShow.ShowWarn("请填写   读取语句"); return;
            }
            string msg = "";
            DataTable dtFrom = FrmTaskSetting.FromDbAccess.ExecuteDataTable($"SELECT * FROM ({ fromSql }) a WHERE 1=2", ref msg);
            if (dtFrom == null)
            {
                MessageShow.ShowWarn("出错了，请检查日志！" + msg); return;
            }
            var wordList = dtFrom.Columns.Cast<DataColumn>().Select(d => d.ColumnName).ToList();
            if (wordList == null) return;
            // The current keys go to the dialog as SourceList, and the result is merged with
            // BindListViewNoRepeat so no key is listed twice.
            var sourceList = lvFromKey.Items.Cast<ListViewItem>().Select(d => d.SubItems[1].Text).ToList();
            FrmWordList frm = new FrmWordList
            {
                WordList = wordList,
                SourceList = sourceList,
                Flag = flag,
            };
            if (frm.ShowDialog() == DialogResult.OK)
            {
                List<string> source = frm.SourceList;
                BindListViewNoRepeat(lvFromKey, source);
            }
        }

        //获取目标表的字段添加到列表
        private void btnAddToWord_Click(object sender, EventArgs e)
        {
            string tableName = txtToTable.Text;
            if (string.IsNullOrWhiteSpace(tableName))
            {
                MessageShow.ShowWarn("请填写   目标数据库表名"); return;
            }
            flag = 0;
            string msg = "";
            // The table name is placed in the SQL text as typed. The query runs on the target
            // link's ToDbAccess, which BindLink must have created.
            DataTable dtTo = ToDbAccess.ExecuteDataTable($"SELECT * FROM {tableName} WHERE 1=2", ref msg);
            if (dtTo == null)
            {
                MessageShow.ShowWarn("出错了，请检查日志！" + msg); return;
            }
            var wordList = dtTo.Columns.Cast<DataColumn>().Select(d => d.ColumnName).ToList();
            if (wordList == null) return;

            var sourceList = lvToWord.Items.Cast<ListViewItem>().Select(d => d.SubItems[1].Text).ToList();
            FrmWordList frm = new FrmWordList
            {
                WordList = wordList,
                SourceList = sourceList,
                Flag = flag,
            };
            if (frm.ShowDialog() == DialogResult.OK)
            {
                List<string> source = frm.SourceList;
                BindListViewNoRepeat(lvToWord, source);
            }
        }
        private void btnAddToKey_Click(object sender, EventArgs e)
        {
            string tableName = txtToTable.Text;
            if (string.IsNullOrWhiteSpace(tableName))
            {
                MessageShow.ShowWarn("请填写   目标数据库表名"); return;
            }

            flag = 1;
            string msg = "";
            DataTable dtTo = ToDbAccess.ExecuteDataTable($"SELECT * FROM {tableName} WHERE 1=2", ref msg);
            if (dtTo == null)
            {
                MessageShow.ShowWarn("出错了，请检查日志！" + msg); return;
            }
            var wordList = dtTo.Columns.Cast<DataColumn>().Select(d => d.ColumnName).ToList();
            if (wordList == null) return;
            var sourceList = lvToKey.Items.Cast<ListViewItem>().Select(d => d.SubItems[1].Text).ToList();
            FrmWordList frm = new FrmWordList
            {
                WordList = wordList,
                SourceList = sourceList,
                Flag = flag,
            };
            if (frm.ShowDialog() == DialogResult.OK)
            {
                List<string> source = frm.SourceList;
                BindListViewNoRepeat(lvToKey, source);
            }
        }
        private void btnFromUp_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // All four ▲ buttons share this handler; each Tag holds the name of the list it moves,
            // found by searching all child controls and taking the first match.
            UpKeyDown(Controls.Find(btn?.Tag.ToString() ?? "", true)[0] as ListView);
        }
        private void btnFromDown_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            DownKeyDown(Controls.Find(btn?.Tag.ToString() ?? "", true)[0] as ListView);

        }
        private void btnFromDelete_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            DeleteKeyDown(Controls.Find(btn?.Tag.ToString() ?? "", true)[0] as ListView);
        }

        /// <summary>
        /// Keeps ToDbAccess matched to the link shown, so the target add buttons read the right
        /// database.
        /// </summary>
        private void cmbToLink_SelectedValueChanged(object sender, EventArgs e)
        {
            BindLink();
        }

        /// <summary>
        /// Repeats BindLink's Merge check whenever the operation changes, using the currently
        /// selected link.
        /// </summary>
        private void cmbSqlType_SelectedIndexChanged(object sender, EventArgs e)
        {

            var targetDbLink = linkSource.FirstOrDefault(d => d.LinkId == cmbToLink.SelectedValue.ToString());
            if (targetDbLink == null) return;
            if (targetDbLink.LinkType == "MySQL")
            {
                var type = (ESqlType)Enum.Parse(typeof(ESqlType), cmbSqlType.Text);
                if (type == ESqlType.Merge)
                {
                    cmbSqlType.SelectedIndex = 0;
                    MessageShow.ShowWarn("MySQL不支持Merge语法");
                }
            }
        }

        /// <summary>
        /// Releases the designer's component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top row with table name, operation and link, and a split area with
        /// the source lists on the left and the target lists on the right, each list under its own
        /// add, ▲, ▼ and ╳ buttons. Every ▲, ▼ and ╳ button names its list in Tag and is wired to
        /// the shared btnFromUp_Click, btnFromDown_Click or btnFromDelete_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lvFromWord = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnAddFromWord = new System.Windows.Forms.Button();
            this.btnFromDown = new System.Windows.Forms.Button();
            this.btnFromUp = new System.Windows.Forms.Button();
            this.btnFromDelete = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvFromKey = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnAddFromKey = new System.Windows.Forms.Button();
            this.btnFromKeyDown = new System.Windows.Forms.Button();
            this.btnFromKeyUp = new System.Windows.Forms.Button();
            this.btnFromKeyDelete = new System.Windows.Forms.Button();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lvToWord = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnAddToWord = new System.Windows.Forms.Button();
            this.btnToDown = new System.Windows.Forms.Button();
            this.btnToUp = new System.Windows.Forms.Button();
            this.btnToDelete = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lvToKey = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnAddToKey = new System.Windows.Forms.Button();
            this.btnToKeyDown = new System.Windows.Forms.Button();
            this.btnToKeyUp = new System.Windows.Forms.Button();
            this.btnToKeyDelete = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cmbToLink = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtToTable = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSqlType = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel8);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(655, 434);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "目标数据";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.splitContainer2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(2, 50);
            this.panel8.Margin = new System.Windows.Forms.Padding(2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(651, 382);
            this.panel8.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(651, 382);
            this.splitContainer2.SplitterDistance = 316;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer3.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer3.Size = new System.Drawing.Size(316, 382);
            this.splitContainer3.SplitterDistance = 169;
            this.splitContainer3.SplitterWidth = 3;
            this.splitContainer3.TabIndex = 7;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lvFromWord);
            this.groupBox5.Controls.Add(this.panel9);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox5.Size = new System.Drawing.Size(316, 169);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "源数据对应字段";
            // 
            // lvFromWord
            // 
            this.lvFromWord.AllowColumnReorder = true;
            this.lvFromWord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvFromWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFromWord.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lvFromWord.FullRowSelect = true;
            this.lvFromWord.GridLines = true;
            this.lvFromWord.HideSelection = false;
            this.lvFromWord.Location = new System.Drawing.Point(2, 46);
            this.lvFromWord.Margin = new System.Windows.Forms.Padding(2);
            this.lvFromWord.Name = "lvFromWord";
            this.lvFromWord.Size = new System.Drawing.Size(312, 121);
            this.lvFromWord.TabIndex = 0;
            this.lvFromWord.UseCompatibleStateImageBehavior = false;
            this.lvFromWord.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 83;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "字段";
            this.columnHeader2.Width = 163;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btnAddFromWord);
            this.panel9.Controls.Add(this.btnFromDown);
            this.panel9.Controls.Add(this.btnFromUp);
            this.panel9.Controls.Add(this.btnFromDelete);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(2, 16);
            this.panel9.Margin = new System.Windows.Forms.Padding(2);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(312, 30);
            this.panel9.TabIndex = 7;
            // 
            // btnAddFromWord
            // 
            this.btnAddFromWord.Location = new System.Drawing.Point(0, 2);
            this.btnAddFromWord.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddFromWord.Name = "btnAddFromWord";
            this.btnAddFromWord.Size = new System.Drawing.Size(70, 24);
            this.btnAddFromWord.TabIndex = 0;
            this.btnAddFromWord.Text = "添加字段";
            this.btnAddFromWord.UseVisualStyleBackColor = true;
            this.btnAddFromWord.Click += new System.EventHandler(this.btnAddFromWord_Click);
            // 
            // btnFromDown
            // 
            this.btnFromDown.Location = new System.Drawing.Point(137, 2);
            this.btnFromDown.Margin = new System.Windows.Forms.Padding(2);
            this.btnFromDown.Name = "btnFromDown";
            this.btnFromDown.Size = new System.Drawing.Size(22, 24);
            this.btnFromDown.TabIndex = 5;
            this.btnFromDown.Tag = "lvFromWord";
            this.btnFromDown.Text = "▼";
            this.btnFromDown.UseVisualStyleBackColor = true;
            this.btnFromDown.Click += new System.EventHandler(this.btnFromDown_Click);
            // 
            // btnFromUp
            // 
            this.btnFromUp.Location = new System.Drawing.Point(110, 2);
            this.btnFromUp.Margin = new System.Windows.Forms.Padding(2);
            this.btnFromUp.Name = "btnFromUp";
            this.btnFromUp.Size = new System.Drawing.Size(22, 24);
            this.btnFromUp.TabIndex = 3;
            this.btnFromUp.Tag = "lvFromWord";
            this.btnFromUp.Text = "▲";
            this.btnFromUp.UseVisualStyleBackColor = true;
            this.btnFromUp.Click += new System.EventHandler(this.btnFromUp_Click);
            // 
            // btnFromDelete
            // 
            this.btnFromDelete.Location = new System.Drawing.Point(164, 2);
            this.btnFromDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnFromDelete.Name = "btnFromDelete";
            this.btnFromDelete.Size = new System.Drawing.Size(22, 24);
            this.btnFromDelete.TabIndex = 4;
            this.btnFromDelete.Tag = "lvFromWord";
            this.btnFromDelete.Text = "╳";
            this.btnFromDelete.UseVisualStyleBackColor = true;
            this.btnFromDelete.Click += new System.EventHandler(this.btnFromDelete_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvFromKey);
            this.groupBox3.Controls.Add(this.panel6);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(316, 210);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "源数据对应关键字";
            // 
            // lvFromKey
            // 
            this.lvFromKey.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lvFromKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFromKey.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lvFromKey.FullRowSelect = true;
            this.lvFromKey.GridLines = true;
            this.lvFromKey.HideSelection = false;
            this.lvFromKey.Location = new System.Drawing.Point(2, 46);
            this.lvFromKey.Margin = new System.Windows.Forms.Padding(2);
            this.lvFromKey.Name = "lvFromKey";
            this.lvFromKey.Size = new System.Drawing.Size(312, 162);
            this.lvFromKey.TabIndex = 1;
            this.lvFromKey.UseCompatibleStateImageBehavior = false;
            this.lvFromKey.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "序号";
            this.columnHeader3.Width = 83;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "字段";
            this.columnHeader4.Width = 163;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnAddFromKey);
            this.panel6.Controls.Add(this.btnFromKeyDown);
            this.panel6.Controls.Add(this.btnFromKeyUp);
            this.panel6.Controls.Add(this.btnFromKeyDelete);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(2, 16);
            this.panel6.Margin = new System.Windows.Forms.Padding(2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(312, 30);
            this.panel6.TabIndex = 7;
            // 
            // btnAddFromKey
            // 
            this.btnAddFromKey.Location = new System.Drawing.Point(0, 2);
            this.btnAddFromKey.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddFromKey.Name = "btnAddFromKey";
            this.btnAddFromKey.Size = new System.Drawing.Size(70, 24);
            this.btnAddFromKey.TabIndex = 0;
            this.btnAddFromKey.Text = "添加字段";
            this.btnAddFromKey.UseVisualStyleBackColor = true;
            this.btnAddFromKey.Click += new System.EventHandler(this.btnAddFromKey_Click);
            // 
            // btnFromKeyDown
            // 
            this.btnFromKeyDown.Location = new System.Drawing.Point(137, 2);
            this.btnFromKeyDown.Margin = new System.Windows.Forms.Padding(2);
            this.btnFromKeyDown.Name = "btnFromKeyDown";
            this.btnFromKeyDown.Size = new System.Drawing.Size(22, 24);
            this.btnFromKeyDown.TabIndex = 5;
            this.btnFromKeyDown.Tag = "lvFromKey";
            this.btnFromKeyDown.Text = "▼";
            this.btnFromKeyDown.UseVisualStyleBackColor = true;
            this.btnFromKeyDown.Click += new System.EventHandler(this.btnFromDown_Click);
            // 
            // btnFromKeyUp
            // 
            this.btnFromKeyUp.Location = new System.Drawing.Point(110, 2);
            this.btnFromKeyUp.Margin = new System.Windows.Forms.Padding(2);
            this.btnFromKeyUp.Name = "btnFromKeyUp";
            this.btnFromKeyUp.Size = new System.Drawing.Size(22, 24);
            this.btnFromKeyUp.TabIndex = 3;
            this.btnFromKeyUp.Tag = "lvFromKey";
            this.btnFromKeyUp.Text = "▲";
            this.btnFromKeyUp.UseVisualStyleBackColor = true;
            this.btnFromKeyUp.Click += new System.EventHandler(this.btnFromUp_Click);
            // 
            // btnFromKeyDelete
            // 
            this.btnFromKeyDelete.Location = new System.Drawing.Point(164, 2);
            this.btnFromKeyDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnFromKeyDelete.Name = "btnFromKeyDelete";
            this.btnFromKeyDelete.Size = new System.Drawing.Size(22, 24);
            this.btnFromKeyDelete.TabIndex = 4;
            this.btnFromKeyDelete.Tag = "lvFromKey";
            this.btnFromKeyDelete.Text = "╳";
            this.btnFromKeyDelete.UseVisualStyleBackColor = true;
            this.btnFromKeyDelete.Click += new System.EventHandler(this.btnFromDelete_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.groupBox6);
            this.splitContainer4.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer4.Size = new System.Drawing.Size(332, 382);
            this.splitContainer4.SplitterDistance = 169;
            this.splitContainer4.SplitterWidth = 3;
            this.splitContainer4.TabIndex = 10;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lvToWord);
            this.groupBox6.Controls.Add(this.panel10);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox6.Size = new System.Drawing.Size(332, 169);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "目标数据对应字段";
            // 
            // lvToWord
            // 
            this.lvToWord.AllowColumnReorder = true;
            this.lvToWord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lvToWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvToWord.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lvToWord.FullRowSelect = true;
            this.lvToWord.GridLines = true;
            this.lvToWord.HideSelection = false;
            this.lvToWord.Location = new System.Drawing.Point(2, 46);
            this.lvToWord.Margin = new System.Windows.Forms.Padding(2);
            this.lvToWord.Name = "lvToWord";
            this.lvToWord.Size = new System.Drawing.Size(328, 121);
            this.lvToWord.TabIndex = 1;
            this.lvToWord.UseCompatibleStateImageBehavior = false;
            this.lvToWord.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "序号";
            this.columnHeader5.Width = 83;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "字段";
            this.columnHeader6.Width = 163;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btnAddToWord);
            this.panel10.Controls.Add(this.btnToDown);
            this.panel10.Controls.Add(this.btnToUp);
            this.panel10.Controls.Add(this.btnToDelete);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(2, 16);
            this.panel10.Margin = new System.Windows.Forms.Padding(2);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(328, 30);
            this.panel10.TabIndex = 10;
            // 
            // btnAddToWord
            // 
            this.btnAddToWord.Location = new System.Drawing.Point(2, 2);
            this.btnAddToWord.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddToWord.Name = "btnAddToWord";
            this.btnAddToWord.Size = new System.Drawing.Size(66, 24);
            this.btnAddToWord.TabIndex = 1;
            this.btnAddToWord.Text = "添加字段";
            this.btnAddToWord.UseVisualStyleBackColor = true;
            this.btnAddToWord.Click += new System.EventHandler(this.btnAddToWord_Click);
            // 
            // btnToDown
            // 
            this.btnToDown.Location = new System.Drawing.Point(135, 2);
            this.btnToDown.Margin = new System.Windows.Forms.Padding(2);
            this.btnToDown.Name = "btnToDown";
            this.btnToDown.Size = new System.Drawing.Size(22, 24);
            this.btnToDown.TabIndex = 8;
            this.btnToDown.Tag = "lvToWord";
            this.btnToDown.Text = "▼";
            this.btnToDown.UseVisualStyleBackColor = true;
            this.btnToDown.Click += new System.EventHandler(this.btnFromDown_Click);
            // 
            // btnToUp
            // 
            this.btnToUp.Location = new System.Drawing.Point(108, 2);
            this.btnToUp.Margin = new System.Windows.Forms.Padding(2);
            this.btnToUp.Name = "btnToUp";
            this.btnToUp.Size = new System.Drawing.Size(22, 24);
            this.btnToUp.TabIndex = 6;
            this.btnToUp.Tag = "lvToWord";
            this.btnToUp.Text = "▲";
            this.btnToUp.UseVisualStyleBackColor = true;
            this.btnToUp.Click += new System.EventHandler(this.btnFromUp_Click);
            // 
            // btnToDelete
            // 
            this.btnToDelete.Location = new System.Drawing.Point(162, 2);
            this.btnToDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnToDelete.Name = "btnToDelete";
            this.btnToDelete.Size = new System.Drawing.Size(22, 24);
            this.btnToDelete.TabIndex = 7;
            this.btnToDelete.Tag = "lvToWord";
            this.btnToDelete.Text = "╳";
            this.btnToDelete.UseVisualStyleBackColor = true;
            this.btnToDelete.Click += new System.EventHandler(this.btnFromDelete_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lvToKey);
            this.groupBox4.Controls.Add(this.panel11);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(332, 210);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "目标数据对应关键字";
            // 
            // lvToKey
            // 
            this.lvToKey.AllowColumnReorder = true;
            this.lvToKey.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8});
            this.lvToKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvToKey.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lvToKey.FullRowSelect = true;
            this.lvToKey.GridLines = true;
            this.lvToKey.HideSelection = false;
            this.lvToKey.Location = new System.Drawing.Point(2, 46);
            this.lvToKey.Margin = new System.Windows.Forms.Padding(2);
            this.lvToKey.Name = "lvToKey";
            this.lvToKey.Size = new System.Drawing.Size(328, 162);
            this.lvToKey.TabIndex = 2;
            this.lvToKey.UseCompatibleStateImageBehavior = false;
            this.lvToKey.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "序号";
            this.columnHeader7.Width = 83;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "字段";
            this.columnHeader8.Width = 163;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnAddToKey);
            this.panel11.Controls.Add(this.btnToKeyDown);
            this.panel11.Controls.Add(this.btnToKeyUp);
            this.panel11.Controls.Add(this.btnToKeyDelete);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(2, 16);
            this.panel11.Margin = new System.Windows.Forms.Padding(2);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(328, 30);
            this.panel11.TabIndex = 10;
            // 
            // btnAddToKey
            // 
            this.btnAddToKey.Location = new System.Drawing.Point(2, 2);
            this.btnAddToKey.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddToKey.Name = "btnAddToKey";
            this.btnAddToKey.Size = new System.Drawing.Size(66, 24);
            this.btnAddToKey.TabIndex = 1;
            this.btnAddToKey.Text = "添加字段";
            this.btnAddToKey.UseVisualStyleBackColor = true;
            this.btnAddToKey.Click += new System.EventHandler(this.btnAddToKey_Click);
            // 
            // btnToKeyDown
            // 
            this.btnToKeyDown.Location = new System.Drawing.Point(135, 2);
            this.btnToKeyDown.Margin = new System.Windows.Forms.Padding(2);
            this.btnToKeyDown.Name = "btnToKeyDown";
            this.btnToKeyDown.Size = new System.Drawing.Size(22, 24);
            this.btnToKeyDown.TabIndex = 8;
            this.btnToKeyDown.Tag = "lvToKey";
            this.btnToKeyDown.Text = "▼";
            this.btnToKeyDown.UseVisualStyleBackColor = true;
            this.btnToKeyDown.Click += new System.EventHandler(this.btnFromDown_Click);
            // 
            // btnToKeyUp
            // 
            this.btnToKeyUp.Location = new System.Drawing.Point(108, 2);
            this.btnToKeyUp.Margin = new System.Windows.Forms.Padding(2);
            this.btnToKeyUp.Name = "btnToKeyUp";
            this.btnToKeyUp.Size = new System.Drawing.Size(22, 24);
            this.btnToKeyUp.TabIndex = 6;
            this.btnToKeyUp.Tag = "lvToKey";
            this.btnToKeyUp.Text = "▲";
            this.btnToKeyUp.UseVisualStyleBackColor = true;
            this.btnToKeyUp.Click += new System.EventHandler(this.btnFromUp_Click);
            // 
            // btnToKeyDelete
            // 
            this.btnToKeyDelete.Location = new System.Drawing.Point(162, 2);
            this.btnToKeyDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnToKeyDelete.Name = "btnToKeyDelete";
            this.btnToKeyDelete.Size = new System.Drawing.Size(22, 24);
            this.btnToKeyDelete.TabIndex = 7;
            this.btnToKeyDelete.Tag = "lvToKey";
            this.btnToKeyDelete.Text = "╳";
            this.btnToKeyDelete.UseVisualStyleBackColor = true;
            this.btnToKeyDelete.Click += new System.EventHandler(this.btnFromDelete_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cmbToLink);
            this.panel7.Controls.Add(this.label2);
            this.panel7.Controls.Add(this.txtToTable);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.cmbSqlType);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(2, 16);
            this.panel7.Margin = new System.Windows.Forms.Padding(2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(651, 34);
            this.panel7.TabIndex = 1;
            // 
            // cmbToLink
            // 
            this.cmbToLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToLink.FormattingEnabled = true;
            this.cmbToLink.Location = new System.Drawing.Point(489, 7);
            this.cmbToLink.Margin = new System.Windows.Forms.Padding(2);
            this.cmbToLink.Name = "cmbToLink";
            this.cmbToLink.Size = new System.Drawing.Size(116, 20);
            this.cmbToLink.TabIndex = 302;
            this.cmbToLink.SelectedValueChanged += new System.EventHandler(this.cmbToLink_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(406, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 301;
            this.label2.Text = "目标数据链接";
            // 
            // txtToTable
            // 
            this.txtToTable.Location = new System.Drawing.Point(96, 7);
            this.txtToTable.Margin = new System.Windows.Forms.Padding(2);
            this.txtToTable.Name = "txtToTable";
            this.txtToTable.Size = new System.Drawing.Size(109, 21);
            this.txtToTable.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 11);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "目标数据库表名";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(218, 11);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "操作类型";
            // 
            // cmbSqlType
            // 
            this.cmbSqlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSqlType.FormattingEnabled = true;
            this.cmbSqlType.Location = new System.Drawing.Point(280, 7);
            this.cmbSqlType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSqlType.Name = "cmbSqlType";
            this.cmbSqlType.Size = new System.Drawing.Size(117, 20);
            this.cmbSqlType.TabIndex = 2;
            this.cmbSqlType.SelectedIndexChanged += new System.EventHandler(this.cmbSqlType_SelectedIndexChanged);
            // 
            // UcTaskItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox2);
            this.Name = "UcTaskItem";
            this.Size = new System.Drawing.Size(655, 434);
            this.Load += new System.EventHandler(this.UcTaskItem_Load);
            this.groupBox2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only InitializeComponent could fill this container, and it never assigns it, so Dispose
        /// finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ListView lvFromWord;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button btnAddFromWord;
        private System.Windows.Forms.Button btnFromDown;
        private System.Windows.Forms.Button btnFromUp;
        private System.Windows.Forms.Button btnFromDelete;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView lvFromKey;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnAddFromKey;
        private System.Windows.Forms.Button btnFromKeyDown;
        private System.Windows.Forms.Button btnFromKeyUp;
        private System.Windows.Forms.Button btnFromKeyDelete;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListView lvToWord;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button btnAddToWord;
        private System.Windows.Forms.Button btnToDown;
        private System.Windows.Forms.Button btnToUp;
        private System.Windows.Forms.Button btnToDelete;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListView lvToKey;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button btnAddToKey;
        private System.Windows.Forms.Button btnToKeyDown;
        private System.Windows.Forms.Button btnToKeyUp;
        private System.Windows.Forms.Button btnToKeyDelete;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox txtToTable;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbSqlType;
        private System.Windows.Forms.ComboBox cmbToLink;
        private System.Windows.Forms.Label label2;
    }
}
