/*
 * Search dialog that queries the database as the user types and hands back the chosen row's
 * values. FindCode builds grid columns from the caller's SFindCode, sizes the window and runs a
 * first query, then either returns a single match at once or shows itself modally. Each text
 * change reruns QueryData with a prefix LIKE filter, and Enter or a double-click stores the
 * current row's FieldName values before FindCode copies them back.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Share
{
    /// <summary>
    /// 查找对话框：按输入的开头查找记录，选中一行后返回它的字段值
    /// </summary>
    public class frmFind : Form
    {
        /// <summary>
        /// 查找条件，返回时 m_value 为选中行 FieldName 各字段的值
        /// </summary>
        public struct SFindCode
        {
            public string SqlStr;        //查询语句，以 where 条件结尾
            public string TableName;     //数据表的名字
            public string Fields;        //显示的列：字段,标题,宽度,;
            public string FindString;    //查找的字段：字段,标题,;
            public string FieldName;     //返回的字段，逗号分隔
            public string FormText;      //窗口的标题
            public string SectionName;
            public string m_typecode;    //另加的条件
            public bool IsNotOrder;
            public bool IsLocate;        //只找到一行时直接返回
            public int RecordNO;
            public bool Resize;
            public int RowCount;         //显示的行数
            public string OrMordStr;     //排序
            public bool EmptyNoQry;      //输入为空时不查询
            public string FieldValue;    //初始输入
            /// <summary>
            /// One string per FieldName entry, in the same order; a DBNull field gives an empty
            /// string.
            /// </summary>
            public string[] m_value;
        }

        private TextBox txtFind;
        private DataGridView dgvFind;
        private SFindCode m_code;
        /// <summary>
        /// Stays null when the first query is skipped because the box is empty under EmptyNoQry.
        /// </summary>
        private DataTable m_table;

        public frmFind()
        {
            InitializeComponent();
            // Only the columns listed in Fields are shown, yet SetValue can still read any other
            // column of the row.
            dgvFind.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 显示查找对话框，选中一行时返回 true
        /// </summary>
        public bool FindCode(ref SFindCode code)
        {
            m_code = code;
            this.Text = code.FormText;
            int width = 0;
            foreach (string item in code.Fields.Split(';'))
            {
                string[] f = item.Split(',');
                // Entries such as the empty one after a trailing ';' are skipped, and a non-empty
                // entry needs a field, a title and a width.
                if (f[0].Trim() != "")
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = f[0];
                    col.DataPropertyName = f[0];
                    col.HeaderText = f[1];
                    col.Width = int.Parse(f[2]);
                    dgvFind.Columns.Add(col);
                    width += col.Width;
                }
            }
            // The window fits the column widths plus 20 pixels and RowCount rows; at 23 pixels a
            // row, 10 rows give the grid 230 pixels below its header.
            this.ClientSize = new System.Drawing.Size(width + 20, txtFind.Height + dgvFind.ColumnHeadersHeight + dgvFind.RowTemplate.Height * code.RowCount + 4);
            txtFind.Text = code.FieldValue;
            QueryData();
            // Subscribed only after the initial text is set, so that assignment does not run a
            // second query.
            txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);

            bool found;
            if (code.IsLocate && m_table != null && m_table.Rows.Count == 1)
            {
                SetValue(m_table.Rows[0]);
                found = true;
            }
            else
            {
                found = ShowDialog() == DialogResult.OK;
            }
            // This is copied back even when the dialog is cancelled, so m_value is then what the
            // caller passed in.
            code = m_code;
            return found;
        }

        private void QueryData()
        {
            // Only an exactly empty box skips the query and leaves the grid as it was; spaces pass
            // and, once trimmed, match every row.
            if (txtFind.Text == "" && m_code.EmptyNoQry)
            {
                return;
            }
            string text = txtFind.Text.Trim().Replace("'", "''");
            string where = "";
            // With FindString "Cht_Id,No;Name,Name;" and input 12, this builds Cht_Id like '12%'
            // or Name like '12%'.
            foreach (string item in m_code.FindString.Split(';'))
            {
                string field = item.Split(',')[0].Trim();
                if (field != "")
                {
                    where += (where == "" ? "" : " or ") + field + " like '" + text + "%'";
                }
            }
            string sql = m_code.SqlStr + (where == "" ? "" : " and (" + where + ")");
            if (!string.IsNullOrEmpty(m_code.m_typecode))
            {
                sql += " and " + m_code.m_typecode;
            }
            if (!string.IsNullOrEmpty(m_code.OrMordStr))
            {
                sql += " Order By " + m_code.OrMordStr;
            }
            m_table = dbAccess.ExecuteDataset(CommandType.Text, sql, m_code.TableName).Tables[0];
            dgvFind.DataSource = m_table;
        }

        private void SetValue(DataRow row)
        {
            // Names are trimmed and empty entries dropped, and a name missing from the result row
            // throws.
            string[] names = m_code.FieldName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            m_code.m_value = new string[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                m_code.m_value[i] = row[names[i].Trim()].ToString();
            }
        }

        /// <summary>
        /// 选中当前行
        /// </summary>
        private void SelectRow()
        {
            // CurrentRow is null when the grid has no rows, and nothing happens then.
            if (dgvFind.CurrentRow != null)
            {
                SetValue(((DataRowView)dgvFind.CurrentRow.DataBoundItem).Row);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            QueryData();
        }

        private void dgvFind_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                SelectRow();
            }
        }

        /// <summary>
        /// 回车选中，Esc 关闭
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Enter is consumed wherever the focus is, including the search box, even when no
                // row can be chosen.
                SelectRow();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            this.txtFind = new System.Windows.Forms.TextBox();
            this.dgvFind = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFind)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFind
            // 
            this.txtFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFind.Location = new System.Drawing.Point(0, 0);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(420, 21);
            this.txtFind.TabIndex = 0;
            // 
            // dgvFind
            // 
            this.dgvFind.AllowUserToAddRows = false;
            this.dgvFind.AllowUserToDeleteRows = false;
            this.dgvFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFind.Location = new System.Drawing.Point(0, 21);
            this.dgvFind.MultiSelect = false;
            this.dgvFind.Name = "dgvFind";
            this.dgvFind.ReadOnly = true;
            this.dgvFind.RowHeadersVisible = false;
            this.dgvFind.RowTemplate.Height = 23;
            this.dgvFind.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFind.Size = new System.Drawing.Size(420, 480);
            this.dgvFind.TabIndex = 1;
            this.dgvFind.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFind_CellDoubleClick);
            // 
            // frmFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 501);
            this.Controls.Add(this.dgvFind);
            this.Controls.Add(this.txtFind);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFind";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.dgvFind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
