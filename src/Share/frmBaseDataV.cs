/*
 * Base form for data-maintenance screens. It is laid out as a left tree with a splitter, a bottom
 * bar of seven buttons, and on the right a query box, an input box and a details list, and derived
 * forms reach every control through protected fields.
 */
using System;
using System.Windows.Forms;

namespace Share
{
    /// <summary>
    /// 数据维护窗体的基类：左侧树、底部命令按钮、右侧查询区、输入区与列表
    /// </summary>
    public class frmBaseDataV : Form
    {
        protected Panel pnlTree;
        protected GroupBox grbTree;
        protected TreeView tvList;
        protected Splitter splitter1;
        protected Panel palBot;
        protected Button butFirst;
        protected Button butPrie;
        protected Button butNext;
        protected Button butLast;
        protected Button butAdd;
        protected Button butRev;
        protected Button butDel;
        protected Panel panel1;
        protected Panel pnlTop;
        protected GroupBox grbQuery;
        protected Panel pnlInput;
        protected GroupBox grbInput;
        protected Panel pnlLst;
        protected ListView lstInfo;

        public frmBaseDataV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存数据，由保存按钮调用
        /// </summary>
        protected virtual bool SaveData()
        {
            return true;
        }

        private void butRev_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void InitializeComponent()
        {
            this.pnlTree = new System.Windows.Forms.Panel();
            this.grbTree = new System.Windows.Forms.GroupBox();
            this.tvList = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.palBot = new System.Windows.Forms.Panel();
            this.butFirst = new System.Windows.Forms.Button();
            this.butPrie = new System.Windows.Forms.Button();
            this.butNext = new System.Windows.Forms.Button();
            this.butLast = new System.Windows.Forms.Button();
            this.butAdd = new System.Windows.Forms.Button();
            this.butRev = new System.Windows.Forms.Button();
            this.butDel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.grbQuery = new System.Windows.Forms.GroupBox();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.grbInput = new System.Windows.Forms.GroupBox();
            this.pnlLst = new System.Windows.Forms.Panel();
            this.lstInfo = new System.Windows.Forms.ListView();
            this.pnlTree.SuspendLayout();
            this.grbTree.SuspendLayout();
            this.palBot.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.pnlLst.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.Add(this.grbTree);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTree.Location = new System.Drawing.Point(0, 0);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(200, 704);
            this.pnlTree.TabIndex = 0;
            // 
            // grbTree
            // 
            this.grbTree.Controls.Add(this.tvList);
            this.grbTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbTree.Location = new System.Drawing.Point(0, 0);
            this.grbTree.Name = "grbTree";
            this.grbTree.Size = new System.Drawing.Size(200, 704);
            this.grbTree.TabIndex = 0;
            this.grbTree.TabStop = false;
            // 
            // tvList
            // 
            this.tvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvList.Location = new System.Drawing.Point(3, 17);
            this.tvList.Name = "tvList";
            this.tvList.Size = new System.Drawing.Size(194, 684);
            this.tvList.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 704);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // palBot
            // 
            this.palBot.Controls.Add(this.butFirst);
            this.palBot.Controls.Add(this.butPrie);
            this.palBot.Controls.Add(this.butNext);
            this.palBot.Controls.Add(this.butLast);
            this.palBot.Controls.Add(this.butAdd);
            this.palBot.Controls.Add(this.butRev);
            this.palBot.Controls.Add(this.butDel);
            this.palBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBot.Location = new System.Drawing.Point(0, 704);
            this.palBot.Name = "palBot";
            this.palBot.Size = new System.Drawing.Size(1016, 37);
            this.palBot.TabIndex = 2;
            // 
            // butFirst
            // 
            this.butFirst.Location = new System.Drawing.Point(21, 6);
            this.butFirst.Name = "butFirst";
            this.butFirst.Size = new System.Drawing.Size(70, 25);
            this.butFirst.TabIndex = 0;
            this.butFirst.Text = "首条";
            // 
            // butPrie
            // 
            this.butPrie.Location = new System.Drawing.Point(97, 6);
            this.butPrie.Name = "butPrie";
            this.butPrie.Size = new System.Drawing.Size(70, 25);
            this.butPrie.TabIndex = 1;
            this.butPrie.Text = "上条";
            // 
            // butNext
            // 
            this.butNext.Location = new System.Drawing.Point(173, 6);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(70, 25);
            this.butNext.TabIndex = 2;
            this.butNext.Text = "下条";
            // 
            // butLast
            // 
            this.butLast.Location = new System.Drawing.Point(249, 6);
            this.butLast.Name = "butLast";
            this.butLast.Size = new System.Drawing.Size(70, 25);
            this.butLast.TabIndex = 3;
            this.butLast.Text = "末条";
            // 
            // butAdd
            // 
            this.butAdd.Location = new System.Drawing.Point(325, 6);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(70, 25);
            this.butAdd.TabIndex = 4;
            this.butAdd.Text = "新增";
            // 
            // butRev
            // 
            this.butRev.Location = new System.Drawing.Point(401, 6);
            this.butRev.Name = "butRev";
            this.butRev.Size = new System.Drawing.Size(70, 25);
            this.butRev.TabIndex = 5;
            this.butRev.Text = "保存";
            this.butRev.Click += new System.EventHandler(this.butRev_Click);
            // 
            // butDel
            // 
            this.butDel.Location = new System.Drawing.Point(477, 6);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(70, 25);
            this.butDel.TabIndex = 6;
            this.butDel.Text = "删除";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlLst);
            this.panel1.Controls.Add(this.pnlInput);
            this.panel1.Controls.Add(this.pnlTop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(203, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(813, 704);
            this.panel1.TabIndex = 3;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.grbQuery);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(813, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // grbQuery
            // 
            this.grbQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbQuery.Location = new System.Drawing.Point(0, 0);
            this.grbQuery.Name = "grbQuery";
            this.grbQuery.Size = new System.Drawing.Size(813, 60);
            this.grbQuery.TabIndex = 0;
            this.grbQuery.TabStop = false;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.grbInput);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInput.Location = new System.Drawing.Point(0, 60);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(813, 100);
            this.pnlInput.TabIndex = 1;
            // 
            // grbInput
            // 
            this.grbInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbInput.Location = new System.Drawing.Point(0, 0);
            this.grbInput.Name = "grbInput";
            this.grbInput.Size = new System.Drawing.Size(813, 100);
            this.grbInput.TabIndex = 0;
            this.grbInput.TabStop = false;
            // 
            // pnlLst
            // 
            this.pnlLst.Controls.Add(this.lstInfo);
            this.pnlLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLst.Location = new System.Drawing.Point(0, 160);
            this.pnlLst.Name = "pnlLst";
            this.pnlLst.Size = new System.Drawing.Size(813, 544);
            this.pnlLst.TabIndex = 2;
            // 
            // lstInfo
            // 
            this.lstInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstInfo.FullRowSelect = true;
            this.lstInfo.Location = new System.Drawing.Point(0, 0);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(813, 544);
            this.lstInfo.TabIndex = 0;
            this.lstInfo.View = System.Windows.Forms.View.Details;
            // 
            // frmBaseDataV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlTree);
            this.Controls.Add(this.palBot);
            this.Name = "frmBaseDataV";
            this.pnlTree.ResumeLayout(false);
            this.grbTree.ResumeLayout(false);
            this.palBot.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.pnlLst.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
