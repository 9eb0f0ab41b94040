/*
 * Lets staff find exam requests by chart number, age range, exam type and a date window applied to
 * any ticked workflow timestamp, and mark their reports as handed out. allQueryData rebuilds the
 * grid columns. QueryData then binds chart and request numbers from a joined, filtered query, and
 * fills the other cells by matching request numbers against a second query on the same master
 * table. Ticking the hand-out box runs CheckFee and stamps or clears Grant_Dt, and SaveData writes
 * every grid row back in one transaction, choosing the flag from whether Grant_Dt is filled. On
 * Load, GetRole must run before setChktype, and handlers that run only on Mono emulate the Y/N
 * check box behaviour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Share;
using Oracle.DataAccess.Client;

namespace Chk_Statetime_Query
{
    /// <summary>
    /// Query and hand-out form built on frmBaseDataV. SaveData overrides the base save, and the
    /// panels, lstInfo and buttons adjusted in InitializeComponent are inherited from the base
    /// form.
    /// </summary>
    public class frmStatetime_Query : frmBaseDataV
    {
        /// <summary>
        /// Parallel to comboBox1.Items: entry i holds the code for item i. The last entry carries
        /// the code "-1" for the blank no-filter choice. setChktype rebuilds it.
        /// </summary>
        private Global.cbxData[] cmbCheck_Type;
        private ImageList imageList1;
        private GroupBox groupBox1;
        private CheckBox chkpc;
        private CheckBox chkjc;
        private CheckBox chksh;
        private CheckBox chkbd;
        private CheckBox chkbg;
        private CheckBox chkkd;
        private DateTimePicker stsT;
        private DateTimePicker endT;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private TextBox txtbrxm;
        private TextBox txtblhm;
        private Button query;
        private ColumnHeader column1;
        private ColumnHeader column2;
        private ColumnHeader column3;
        private ColumnHeader column4;
        private ColumnHeader column5;
        private ColumnHeader column6;
        private ColumnHeader column7;
        private ColumnHeader column8;
        private ColumnHeader column9;
        private ColumnHeader column10;
        private DataGridView fstq;
        private Label label8;
        private TextBox endAge;
        private Label label7;
        private Label label6;
        private Label label5;
        private TextBox strtAge;
        private ComboBox comboBox1;

        /// <summary>
        /// Report-type codes of the logged-in user, joined by Global.gSplit. GetRole fills it and
        /// setChktype consumes it.
        /// </summary>
        private string  gRole="";
        /// <summary>
        /// True when running on Mono; the CellContentClick and CellPainting handlers act only then.
        /// </summary>
        private static readonly bool isMono = Type.GetType("Mono.Runtime") != null;
        private System.ComponentModel.IContainer components = null;
        //构造函数
        public frmStatetime_Query()
        {
            // Both pickers start at the current moment; QueryData uses only their date part
            // through ToShortDateString.
            InitializeComponent();
            stsT.Value = DateTime.Now;
            endT.Value = DateTime.Now;

           
        }

         /// <summary>
         /// Opens the form pre-filled for one patient and date window. The date strings go through
         /// DateTime.Parse in the current culture, so an unparseable value throws in the
         /// constructor.
         /// </summary>
         public frmStatetime_Query(string cht_id,string name,string st_dt,string ed_dt)
        {
             InitializeComponent();
             this.txtblhm.Text = cht_id;
             this.txtbrxm.Text = name;
             stsT.Value = DateTime.Parse(st_dt);
             endT.Value = DateTime.Parse(ed_dt);

        }

        private void QueryData()
        {
           // Detail query: returns timestamps as formatted text plus the separator-joined patient
           // and ordering info. It is filtered only by chart number, so with the box empty it
           // reads every CHK_HK_MST row, and QueryData picks the needed ones by request number.
           string Sql ="select Cht_Id,Aply_No,Pat_Info,Ord_Staf_Info,Chk_Dt_C,To_Char(Arr_Dt,'YYYY-MM-DD HH24:MI:SS') Arr_Dt ,To_Char(Chk_Dt,'YYYY-MM-DD HH24:MI:SS') Chk_Dt,To_Char(Rept_Dt,'YYYY-MM-DD HH24:MI:SS') Rept_Dt,To_Char(Rept_Chk_Dt,'YYYY-MM-DD HH24:MI:SS') Rept_Chk_Dt,To_Char(Rept_Rec_Dt,'YYYY-MM-DD HH24:MI:SS') Rept_Rec_Dt,Rep_Info,Chk_Rep_Info,Grant_Flg,Grant_Dt,Chi_Nm from CHK_HK_MST where 1=1";
           // Row-set query: decides which requests appear and in what order. The outer join keeps
           // requests without a REG_TICKET row; their birth date is then null, so any age filter
           // excludes them.
           string bindList="select a.Cht_Id Cht_Id,a.Aply_No Aply_No from CHK_HK_MST a,REG_TICKET b where a.Dt_Seq=b.Reg_Ticket_Id(+)";
           DateTime StartDate=stsT.Value.Date;
           DateTime EndDate = endT.Value.Date;
           
           if(!string.IsNullOrEmpty(txtblhm.Text.Trim()))
           {
               // Single quotes are doubled because values are concatenated into the SQL text. Both
               // queries get the same chart filter so their rows can be matched.
               string chtId = txtblhm.Text.Trim().Replace("'", "''");
               bindList += " and a.Cht_Id='" + chtId + "'";
               Sql += " and Cht_Id='" + chtId + "'";
           }

           //设置年龄范围
           if(!string.IsNullOrEmpty(strtAge.Text.Trim())&&!string.IsNullOrEmpty(endAge.Text.Trim()))
           {
               int StartAge=0;
               int EndAge = 0;
               try
               {
                   StartAge=int.Parse(strtAge.Text.Trim());
                   EndAge = int.Parse(endAge.Text.Trim());
               }
               catch
               {
                   MessageBox.Show("开始年龄和结束年龄请输入有效整数！","提示");
                   return;
               }
               if(StartAge>EndAge)
               {
                   MessageBox.Show("开始年龄不能大于结束年龄！","提示");
                   return;
               }
               // Age is months since birth divided by 12, so it is fractional. The upper bound is
               // raised by one: a range of 20 to 30 becomes between 20 and 31, so a patient aged
               // 30 years and 11 months still matches.
               bindList += " and ((MONTHS_BETWEEN(sysdate,b.birt_dt)/12) between " + StartAge + " and " + (EndAge + 1) + ")";

           }
           //设置检查类型
           if(comboBox1.SelectedIndex>=0&&!(cmbCheck_Type[comboBox1.SelectedIndex].StrCde=="-1"))
           {
               bindList += " and a.Chk_Cde='" + QuoteLiteral(cmbCheck_Type[comboBox1.SelectedIndex].StrCde) + "' ";
           }
           // Each ticked box adds a test on one timestamp column. The tests are joined with OR
           // inside one parenthesised group, so a request matches if any ticked stage falls in the
           // window. hasPrevious keeps the first test from starting with "or". With no box ticked
           // there is no date filter at all.
           if(chkkd.Checked||chkpc.Checked||chkbd.Checked
                        ||chkjc.Checked||chkbg.Checked||chksh.Checked)
           {
               bool hasPrevious=false;
               bindList+="and (";
               // The window runs from midnight of the start day to midnight after the end day, so
               // any time on the end day is included. The to_date mask expects ToShortDateString
               // to produce year-month-day text, which depends on the current culture.
               if(chkkd.Checked)
               {
                  if(hasPrevious)
                  {
                      bindList += " or a.open_ord_time between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                  }
                  else
                  {
                       bindList += " a.open_ord_time between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                  }
                  hasPrevious = true;
               } 
               if(chkpc.Checked)
               {
                   if (hasPrevious)
                   {
                       // Chk_Dt_C is compared after converting it from text with the same mask.
                       bindList += " or to_date(a.Chk_Dt_C,'YYYY-MM-DD') between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   else
                   {
                       bindList += "  to_date(a.Chk_Dt_C,'YYYY-MM-DD') between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   hasPrevious = true;
               }
               if (chkbd.Checked)
               {
                   if (hasPrevious)
                   {
                       bindList += " or  a.ARR_DT between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   else
                   {
                       bindList += "  a.ARR_DT between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   hasPrevious = true;
               }

               if (chkjc.Checked)
               {
                   if (hasPrevious)
                   {
                       bindList += " or a.CHK_DT between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   else
                   {
                       bindList += " a.CHK_DT between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   hasPrevious = true;
               }

               if(chkbg.Checked)
               {
                    if (hasPrevious)
                   {
                       bindList += " or a.REPT_DT between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   else
                   {
                       bindList += "  a.REPT_DT between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   hasPrevious = true;
               }

               if(chksh.Checked)
               {
                   if (hasPrevious)
                   {
                       bindList += " or a.REPT_CHK_DT between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   else
                   {
                       bindList += " a.REPT_CHK_DT between to_date('" + stsT.Value.ToShortDateString() + "','YYYY-MM-DD') and to_date('" + endT.Value.AddDays(1).ToShortDateString() + "','YYYY-MM-DD') ";
                   }
                   hasPrevious = true;

               }

               bindList += ") ";

           }
           
           // Rows are ordered by request number, and this order is what Seq numbers.
           bindList +=" Order By Aply_No";
           DataSet BindListDs = dbAccess.ExecuteDataset(CommandType.Text, bindList, "A");
           this.fstq.Rows.Clear();
           // The binding supplies only Cht_Id and Aply_No; the loop below writes the other cells
           // by column name.
           this.fstq.DataSource = BindListDs.Tables[0].DefaultView;
           
           BindListDs.Dispose();

           // For each grid row, the detail rows are scanned for the same Aply_No and the values
           // are copied over. A grid row with no match keeps empty cells, including Seq, which is
           // the row's 1-based grid position.
           DataSet ds =dbAccess.ExecuteDataset(CommandType.Text,Sql,"a");
           for(int i=0;i<this.fstq.RowCount;i++)
           {
               //找到相同的AccNo
               for(int j=0;j<ds.Tables[0].Rows.Count;j++)
               {
                   if(this.fstq.Rows[i].Cells["Aply_No"].Value.ToString()==ds.Tables[0].Rows[j]["Aply_No"].ToString())
                   {
                       this.fstq.Rows[i].Cells["Seq"].Value=i+1;
                       // Pat_Info and Ord_Staf_Info are split on Global.gSplit. Part 0 is shown as
                       // the name, part 2 as the age, and part 4 of the order info as the order
                       // time; missing parts become empty through getString.
                       this.fstq.Rows[i].Cells["Cht_Nm"].Value =getString(ds.Tables[0].Rows[j]["Pat_Info"].ToString(), Global.gSplit, 0);
                       this.fstq.Rows[i].Cells["Cht_Age"].Value = getString(ds.Tables[0].Rows[j]["Pat_Info"].ToString(),Global.gSplit,2);
                       this.fstq.Rows[i].Cells["Chi_Nm"].Value = ds.Tables[0].Rows[j]["Chi_Nm"].ToString();
                       this.fstq.Rows[i].Cells["Ord_Time"].Value = getString(ds.Tables[0].Rows[j]["Ord_Staf_Info"].ToString(), Global.gSplit, 4);
                       this.fstq.Rows[i].Cells["Chk_Dt_C"].Value = ds.Tables[0].Rows[j]["Chk_Dt_C"].ToString();
                       this.fstq.Rows[i].Cells["Arr_Dt"].Value = ds.Tables[0].Rows[j]["Arr_Dt"].ToString();
                       this.fstq.Rows[i].Cells["Chk_Dt"].Value = ds.Tables[0].Rows[j]["Chk_Dt"].ToString();
                       this.fstq.Rows[i].Cells["Grant_Dt"].Value = ds.Tables[0].Rows[j]["Grant_Dt"].ToString();
                       this.fstq.Rows[i].Cells["Grant_Flg"].Value = ds.Tables[0].Rows[j]["Grant_Flg"].ToString();
                       // A report already marked granted is locked so it cannot be unticked. The
                       // Mono click handler checks the same ReadOnly flag.
                       if(ds.Tables[0].Rows[j]["Grant_Flg"].ToString()=="Y")
                       {
                           this.fstq.Rows[i].Cells["Grant_Flg"].ReadOnly = true;
                       }
                       this.fstq.Rows[i].Cells["Rept_Dt"].Value = ds.Tables[0].Rows[j]["Rept_Dt"].ToString();
                       this.fstq.Rows[i].Cells["Rept_Chk_Dt"].Value = ds.Tables[0].Rows[j]["Rept_Chk_Dt"].ToString();
                       this.fstq.Rows[i].Cells["Rept_Rec_Dt"].Value =ds.Tables[0].Rows[j]["Rept_Rec_Dt"].ToString();
                   }
               }
           }

        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null passes
        /// through unchanged.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取字符串值
        /// </summary>
        /// <param name="inputs">查询字符串</param>
        /// <param name="spli_str">分割符</param>
        /// <param name="position">下标</param>
        /// <returns></returns>
        private string getString(string inputs,string spli_str,int position)
        {
            // Example: if the input splits into three parts, positions 0 to 2 return those parts
            // and position 4 returns an empty string instead of throwing.
            string[] strs=inputs.Split(new string[]{spli_str},StringSplitOptions.None);
            if(position>(strs.Length-1))
            {
                return "";
            }
            else
                return strs[position];
        }

        /// <summary>
        /// Double-click opens the patient lookup with no preset search text.
        /// </summary>
        private void txtblhm_DoubleClick(object sender, EventArgs e)
        {
            FindPatInfo("");
        }
       

        /// <summary>
        /// 设置报告发放表列
        /// </summary>
        private void SetColumn()
        {
            // Col_Index must equal each column's position in the emptied collection, because
            // SetDgvColumn indexes Columns by it after adding. Aply_No is hidden but needed, since
            // QueryData, SaveData and the check box handlers read it by name. Grant_Flg is the
            // only editable column and the only check box column.
            SetDgvColumn(fstq, "Seq", "Seq", "序", 25, 0, "0", true, true);
            SetDgvColumn(fstq, "Aply_No", "Aply_No", "申请编号", 25, 1, "0", true, false);
            SetDgvColumn(fstq, "Cht_Id", "Cht_Id", "病历号", 60, 2, "0", true, true);
            SetDgvColumn(fstq, "Cht_Nm", "Cht_Nm", "病人姓名", 60, 3, "0", true, true);
            SetDgvColumn(fstq, "Cht_Age", "Cht_Age", "年龄", 40, 4, "0", true, true);
            SetDgvColumn(fstq, "Chi_Nm", "Chi_Nm", "检查细项", 120, 5, "0", true, true);
            SetDgvColumn(fstq, "Ord_Time", "Ord_Time", "开单时间", 110, 6, "0", true, true);
            SetDgvColumn(fstq, "Chk_Dt_C", "Chk_Dt_C", "排程日期", 60, 7, "0", true, true);
            SetDgvColumn(fstq, "Arr_Dt", "Arr_Dt", "报到时间", 110, 8, "0", true, true);
            SetDgvColumn(fstq, "Chk_Dt", "Chk_Dt", "检查时间", 110, 9, "0", true, true);
            SetDgvColumn(fstq, "Rept_Dt", "Rept_Dt", "报告时间", 110, 10, "0", true, true);
            SetDgvColumn(fstq, "Rept_Chk_Dt", "Rep_Chk_Dt", "审核时间", 110, 11, "0", true, true);
            SetDgvColumn(fstq, "Rept_Rec_Dt", "Rept_Rec_Dt", "报告接收时间", 110, 12, "0", true, true);
            SetDgvColumn(fstq, "Grant_Flg", "Grant_Flg", "报告发放", 60, 13, "1", false, true);
            SetDgvColumn(fstq, "Grant_Dt", "Grant_Dt", "报告发放时间", 120, 14, "0", true, true);
            // With sorting off, rows stay in query order, so Seq and the alternating row colours
            // stay in sequence.
            ForbidSortColumn(fstq);

           
        }
        //查到一行个人资料
        private void FindPatInfo(String sInPut)
        {
            frmFind.SFindCode SFindCode1;
            SFindCode1 = new frmFind.SFindCode();

            frmFind Frm1 = new frmFind();
            // Lookup dialog over Reg_Cht_Pat, searchable by chart number, name, pinyin code and
            // Wubi code. FieldValue seeds the search with the caller's text.
            SFindCode1.SqlStr = " Select Cht_Id,Pat_Nm,Spel_Cde,Fv_Cde From Reg_Cht_Pat where 1=1 ";
            SFindCode1.TableName = "Reg_Cht_Pat";//数据表的名字
            SFindCode1.Fields = "Cht_Id,病历号码,100,;" + "Pat_Nm,姓名,100,;" + "Spel_Cde,拼音码,100,;" + "Fv_Cde,五笔码,100,;";
            SFindCode1.FindString = "Cht_Id,病历号码,;" + "Pat_Nm,姓名,;" + "Spel_Cde,拼音码,;" + "Fv_Cde,五笔码,;";
            SFindCode1.FieldName = "Cht_Id,Pat_Nm,Spel_Cde,Fv_Cde,"; //检索的字段
            SFindCode1.FormText = "查找病人信息";//窗口的标题
            SFindCode1.SectionName = "bb";
            SFindCode1.m_typecode = "";//条件
            SFindCode1.IsNotOrder = false;
            SFindCode1.IsLocate = true;
            SFindCode1.RecordNO = 1;
            SFindCode1.Resize = false;
            SFindCode1.RowCount = 20;//每页显示行数
            SFindCode1.OrMordStr = "";//排序sql
            SFindCode1.EmptyNoQry = false;
            SFindCode1.FieldValue = sInPut;

            // When FindCode succeeds, m_value holds the chosen row in field order: index 0 is the
            // chart number and index 1 the name. When it returns false, both text boxes keep their
            // contents.
            if (Frm1.FindCode(ref SFindCode1) == false) //   如果找不到,
            {
                return;
            }
            else
            {
                txtblhm.Text = SFindCode1.m_value[0];//病历号
                txtbrxm.Text = SFindCode1.m_value[1];//姓名

            }
        }

        /// <summary>
        /// 查询病人的报告发放情况
        /// </summary>
        private void query_Click(object sender, EventArgs e)
        {
            allQueryData();
        }
        /// <summary>
        /// 查询全部数据
        /// </summary>
        private void allQueryData()
        {
            // Unbinding and clearing the columns first lets SetColumn rebuild from an empty
            // collection, which its index-based calls need.
            fstq.DataSource = null;
            fstq.Rows.Clear();
            fstq.Columns.Clear();
            SetColumn();
            QueryData();
        }
        /// <summary>
        /// 设置Dgv列属性
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="sName"></param>
        /// <param name="sDataPropertyName"></param>
        /// <param name="sHeaderText"></param>
        /// <param name="iWidth"></param>
        /// <param name="Col_Index"></param>
        /// <param name="sType"></param>
        /// <param name="Read"></param>
        /// <param name="Visual"></param>
        public static void SetDgvColumn(DataGridView dgv, string sName, string sDataPropertyName, string sHeaderText, int iWidth, int Col_Index, string sType, bool Read, bool Visual)
        {
            // Type "0" makes a text column. Any other value makes a check box column that maps Y
            // to ticked and N to unticked or indeterminate, matching the stored Grant_Flg values.
            if (sType == "0")
            {
                DataGridViewTextBoxColumn ColumnTemp = new DataGridViewTextBoxColumn();
                ColumnTemp.Name = sName;
                ColumnTemp.DataPropertyName = sDataPropertyName;
                ColumnTemp.HeaderText = sHeaderText;
                ColumnTemp.Width = iWidth;
                ColumnTemp.DisplayIndex = Col_Index;
                dgv.Columns.Add(ColumnTemp);
                // Sets the property again through Columns[Col_Index]; that is the column just
                // added only when Col_Index equals its position.
                dgv.Columns[Col_Index].DataPropertyName = ColumnTemp.DataPropertyName;
                ColumnTemp.ReadOnly = Read;
                ColumnTemp.Visible = Visual;
            }
            else
            {
                DataGridViewCheckBoxColumn cc = new DataGridViewCheckBoxColumn();
                cc.Name = sName;
                cc.DataPropertyName = sDataPropertyName;
                cc.HeaderText = sHeaderText;
                cc.Width = iWidth;
                cc.FalseValue = "N";
                cc.IndeterminateValue = "N";
                cc.TrueValue = "Y";
                cc.DisplayIndex = Col_Index;
                dgv.Columns.Add(cc);
                dgv.Columns[Col_Index].DataPropertyName = cc.DataPropertyName;
                cc.ReadOnly = Read;
                cc.Visible = Visual;
            }
        }
        /// <summary>
        /// 当病历号码文本框清空时清空病历姓名
        /// </summary>
        private void txtblhm_TextChanged(object sender, EventArgs e)
        {
            // Clearing the chart number also clears the read-only name box, so no leftover name
            // stays beside an empty number.
            if(string.IsNullOrEmpty(txtblhm.Text.Trim()))
            {
                txtbrxm.Text = "";
            }
        }
        /// <summary>
        /// 接受回车键查询
        /// </summary>
        private void txtblhm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar=='\r')
            {
                // Input longer than 9 characters is first tried as a card number. If a patient is
                // found, its chart number replaces the text and the handler runs again with it.
                if(txtblhm.Text.Trim().Length>9)
                {
                    MyShare.REG_CHT_PAT pat=new MyShare.REG_CHT_PAT();
                    pat.getByCard(txtblhm.Text.Trim());

                    if(!string.IsNullOrEmpty(pat.CHT_ID))
                    {
                        txtblhm.Text = pat.CHT_ID;
                        txtblhm_KeyPress(null,new KeyPressEventArgs('\r'));
                        return;
                    }
                }

                // Otherwise the lookup dialog opens seeded with the typed text, and the query runs
                // whether or not a patient was picked.
                FindPatInfo(txtblhm.Text.Trim());
                query_Click(null, new EventArgs());
            }
        }

        protected override bool SaveData()
        {
            string Sql = "";
            Global.BeginTrans();
            // Every row is written, changed or not, within one transaction. A -1 result or an
            // exception rolls back all updates made so far and returns false after a message.
            for (int i = 0; i < fstq.RowCount; i++)
            {
                // Grant_Dt decides the flag: a non-empty date writes Y with that date, and an
                // empty one writes N and clears the date. The dirty-state handler keeps the date
                // in step with the check box.
                if (!(string.IsNullOrEmpty(fstq.Rows[i].Cells["Grant_Dt"].Value.ToString()) && fstq.Rows[i].Cells["Grant_Dt"].Value.ToString() != null))
                {
                    //更新发放状态
                    Sql = "update CHK_HK_MST set Grant_Flg='Y',Grant_Dt='" + fstq.Rows[i].Cells["Grant_Dt"].Value.ToString().Replace("'", "''") + "' where Aply_no='" + fstq.Rows[i].Cells["Aply_No"].Value.ToString().Replace("'", "''") + "'";
                }
                else
                {
                    Sql = "update CHK_HK_MST set Grant_Flg='N' , Grant_Dt='' where Aply_no='" + fstq.Rows[i].Cells["Aply_No"].Value.ToString().Replace("'", "''") + "'";
                }
                try
                {

                    if (dbAccess.ExecuteNonQuery(CommandType.Text, Sql) == -1)
                    {
                        Global.RollbackTrans();
                        MessageBox.Show("更新业务主表报告发放状态失败！", "提示");
                        return false;
                    }
                }
                catch
                {
                    Global.RollbackTrans();
                    MessageBox.Show("更新业务主表报告发放状态失败！", "提示");
                    return false;
                }



            }
            // After commit the grid is queried again, which also locks the rows that are now
            // granted.
            Global.CommitTrans();
            allQueryData();
            return base.SaveData();
        }

        /// <summary>
        /// 判断是该申请单有没有未缴费记录
        /// </summary>
        /// <param name="Aply_No">申请单号</param>
        /// <returns></returns>
        private bool CheckFee(string Aply_No)
        {
            string QrySql = "";
            // Counts this request's price rows that have no Inv_Cde, excluding Source 'I'. A count
            // above 0 returns true, and the hand-out tick is then undone.
            QrySql = "Select Count(1) Num" +
                     "  From Opd_Presc_Price" +
                     " Where Aply_No='{0}'" +
                     "   And Source<>'I'" +
                     "   And Inv_Cde Is Null ";
            QrySql = string.Format(QrySql, QuoteLiteral(Aply_No));
            try
            {
                DataSet ds = dbAccess.ExecuteDataset(CommandType.Text, QrySql, "ff");
                if (ds == null)
                {
                    ds.Dispose();
                    return false;
                }
                if (ds.Tables[0].Rows.Count == 0)
                {
                    ds.Dispose();
                    return false;
                }
                if (int.Parse(ds.Tables[0].Rows[0]["Num"].ToString()) > 0)
                {
                    ds.Dispose();
                    return true;
                }
            }
            catch
            {

                // Any query or parse failure is reported as no unpaid fee.
                return false;
            }

            return false;
        }

        private void fstq_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (fstq.Rows.Count != 0)
            {
                for (int i = 0; i < fstq.Rows.Count; i++)
                {
                    // Alternating stripes: even rows are white and odd rows a pale blue.
                    if (i % 2 == 0)
                        fstq.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
                    else
                        fstq.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(240, 248, 255);

                }
            }
        }

        private void ForbidSortColumn(DataGridView dgv)
        {
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void fstq_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            
            // Reacts only to the Grant_Flg column. CommitEdit pushes the pending check box value,
            // so CurrentCell.Value already holds Y or N below.
            if (fstq.CurrentCell.ColumnIndex == fstq.Columns["Grant_Flg"].Index)
            {
                fstq.CommitEdit(DataGridViewDataErrorContexts.Commit);
                if (fstq.CurrentCell.Value.ToString() == "Y")
                {
                    // The tick is undone when CheckFee finds unpaid fees. Otherwise the current
                    // time becomes Grant_Dt, and SaveData later reads that date to store the flag.
                    if (CheckFee(fstq.Rows[fstq.CurrentCell.RowIndex].Cells["Aply_No"].Value.ToString()))
                    {
                        fstq.CurrentCell.Value = "N";
                        fstq.Rows[fstq.CurrentCell.RowIndex].Cells["Grant_Flg"].Value = "N";
                    }
                    else
                        fstq.Rows[fstq.CurrentCell.RowIndex].Cells["Grant_Dt"].Value = DateTime.Now.ToString();
                }
                else
                {
                    // Unticking clears Grant_Dt, so SaveData writes N for this row.
                    fstq.CurrentCell.Value = "N";
                    fstq.Rows[fstq.CurrentCell.RowIndex].Cells["Grant_Flg"].Value = "N";
                    fstq.Rows[fstq.CurrentCell.RowIndex].Cells["Grant_Dt"].Value = "";
                }

            }
        }

        /// <summary>
        /// Mono 的复选框单元格点击时只改编辑值（true/false），既不按 TrueValue/FalseValue 写值，
        /// 也不引发 CurrentCellDirtyStateChanged：这里代它写入 Y/N 并如 .NET 一样进入上面的处理
        /// </summary>
        private void fstq_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only editable Grant_Flg cells react, so rows locked during QueryData cannot be
            // toggled on Mono.
            if (isMono && e.ColumnIndex == fstq.Columns["Grant_Flg"].Index && !fstq.CurrentCell.ReadOnly)
            {
                // Discards Mono's pending true/false edit value, so the Y or N written next is the
                // value the shared handler reads.
                fstq.CancelEdit();
                fstq.CurrentCell.Value = fstq.CurrentCell.Value.ToString() == "Y" ? "N" : "Y";
                fstq_CurrentCellDirtyStateChanged(sender, e);
            }
        }

        /// <summary>
        /// Mono 只把 true/false 画成勾选与否：报告发放按 Y/N 画
        /// </summary>
        private void fstq_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (isMono && e.RowIndex >= 0 && e.ColumnIndex == fstq.Columns["Grant_Flg"].Index)
            {
                // Paints background, borders and selection but not the content, then draws the box
                // over them. Handled stops the default painting.
                e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
                // Draws a 13-pixel box centred in the cell. For example, in a cell 60 wide and 23
                // high it sits 23 pixels from the left edge and 5 from the top.
                ControlPaint.DrawCheckBox(e.Graphics, e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13, "Y".Equals(e.Value) ? ButtonState.Checked : ButtonState.Normal);
                e.Handled = true;
            }
        }

        private void setDate()
        {
            stsT.Value = DateTime.Now.Date;
            endT.Value = DateTime.Now.Date;
        }
        private void frmStatetime_Query_Load(object sender, EventArgs e)
        {
            // GetRole must run first because setChktype reads gRole.
            GetRole();
            setChktype(gRole);
            this.txtblhm.Focus();
        }
        private void setChktype(string reptstr)//检查种类下拉菜单
        {
            // Split always returns at least one element, so the Dict_Cde IN list below is always
            // appended. Only the user's own report types can then be listed.
            string[] mstr = reptstr.Split(new string[] { Share.Global.gSplit }, StringSplitOptions.None);
            string parent = Share.Global.GetSys_Dict_Id("REPT_TYPE");

            string strsql = "Select Dict_Cde," +
                            "       Dict_Value" +
                            "  From Sys_Dict" +
                            " Where Acti_Flg='Y'" +
                            "   And Parent_Id='{0}'";
            strsql = string.Format(strsql, QuoteLiteral(parent));
            if (mstr != null && mstr.Length > 0)
            {
                strsql += "  and Dict_Cde in ('";
                for (int i = 0; i < mstr.Length; i++)
                {
                    strsql += QuoteLiteral(mstr[i]);
                    if (i != mstr.Length - 1)
                    {
                        strsql += "','";
                    }
                }
                strsql += "')";
            }

            DataSet ds = Share.dbAccess.ExecuteDataset(CommandType.Text, strsql, "a");
            int mCount = ds.Tables[0].Rows.Count;
            // The array has one slot more than the rows, and the last slot holds code "-1" with a
            // blank name. Example: 3 dictionary rows fill slots 0 to 2, and slot 3 is blank and
            // gets selected, so the first query runs without a type filter.
            cmbCheck_Type = new Global.cbxData[mCount + 1];
            comboBox1.Items.Clear();
            for (int i = 0; i <= mCount; i++)
            {
                if (i != mCount)
                {
                    cmbCheck_Type[i].StrCde = ds.Tables[0].Rows[i]["Dict_Cde"].ToString();
                    cmbCheck_Type[i].Name = ds.Tables[0].Rows[i]["Dict_Value"].ToString();
                    comboBox1.Items.Add(cmbCheck_Type[i].Name);
                }
                else
                {
                    cmbCheck_Type[i].StrCde = "-1";
                    cmbCheck_Type[i].Name = "";
                    comboBox1.Items.Add(cmbCheck_Type[i].Name);
                }
            }

            // With no rows, only the blank item exists and nothing is selected; QueryData also
            // treats that as no filter.
            if (mCount > 0)
            {
                comboBox1.SelectedIndex = mCount;
            }
            ds.Dispose();
        }
        private void GetRole()
        {
            string strsql = "Select Rept_Type" +
                            "  From Chk_Staff" +
                            " Where Staf_Cde='{0}'";
            strsql = string.Format(strsql, QuoteLiteral(Global.g_UserId));

            DataSet ds = dbAccess.ExecuteDataset(CommandType.Text, strsql, "a");

            // A user without a Chk_Staff row gets an empty role string.
            if (ds.Tables[0].Rows.Count == 0)
                gRole = "";
            else
                gRole = ds.Tables[0].Rows[0]["REPT_Type"].ToString();

            ds.Dispose();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void fstq_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the query controls and the grid, and hides the inherited list view lstInfo, the
        /// navigation buttons, and the add and delete buttons. It wires the grid and text box
        /// events the handlers above rely on. chkkd starts ticked, so a plain query filters on
        /// open_ord_time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.endT = new System.Windows.Forms.DateTimePicker();
            this.stsT = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.query = new System.Windows.Forms.Button();
            this.chkpc = new System.Windows.Forms.CheckBox();
            this.chkjc = new System.Windows.Forms.CheckBox();
            this.chksh = new System.Windows.Forms.CheckBox();
            this.chkbd = new System.Windows.Forms.CheckBox();
            this.chkbg = new System.Windows.Forms.CheckBox();
            this.chkkd = new System.Windows.Forms.CheckBox();
            this.txtblhm = new System.Windows.Forms.TextBox();
            this.txtbrxm = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.column1 = new System.Windows.Forms.ColumnHeader();
            this.column2 = new System.Windows.Forms.ColumnHeader();
            this.column3 = new System.Windows.Forms.ColumnHeader();
            this.column4 = new System.Windows.Forms.ColumnHeader();
            this.column5 = new System.Windows.Forms.ColumnHeader();
            this.column6 = new System.Windows.Forms.ColumnHeader();
            this.column7 = new System.Windows.Forms.ColumnHeader();
            this.column8 = new System.Windows.Forms.ColumnHeader();
            this.column9 = new System.Windows.Forms.ColumnHeader();
            this.column10 = new System.Windows.Forms.ColumnHeader();
            this.fstq = new System.Windows.Forms.DataGridView();
            this.strtAge = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.endAge = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pnlInput.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.grbQuery.SuspendLayout();
            this.pnlTree.SuspendLayout();
            this.grbTree.SuspendLayout();
            this.palBot.SuspendLayout();
            this.pnlLst.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fstq)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.Location = new System.Drawing.Point(0, 86);
            this.pnlInput.Size = new System.Drawing.Size(1013, 10);
            this.pnlInput.TabIndex = 0;
            // 
            // grbInput
            // 
            this.grbInput.Dock = System.Windows.Forms.DockStyle.None;
            this.grbInput.Location = new System.Drawing.Point(13, 48);
            this.grbInput.Size = new System.Drawing.Size(1013, 10);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1013, 86);
            // 
            // grbQuery
            // 
            this.grbQuery.Controls.Add(this.comboBox1);
            this.grbQuery.Controls.Add(this.label2);
            this.grbQuery.Controls.Add(this.label8);
            this.grbQuery.Controls.Add(this.endT);
            this.grbQuery.Controls.Add(this.endAge);
            this.grbQuery.Controls.Add(this.stsT);
            this.grbQuery.Controls.Add(this.label7);
            this.grbQuery.Controls.Add(this.groupBox1);
            this.grbQuery.Controls.Add(this.label6);
            this.grbQuery.Controls.Add(this.txtblhm);
            this.grbQuery.Controls.Add(this.label5);
            this.grbQuery.Controls.Add(this.txtbrxm);
            this.grbQuery.Controls.Add(this.strtAge);
            this.grbQuery.Controls.Add(this.label1);
            this.grbQuery.Controls.Add(this.label4);
            this.grbQuery.Controls.Add(this.label3);
            this.grbQuery.Size = new System.Drawing.Size(1013, 86);
            // 
            // pnlTree
            // 
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlTree.Size = new System.Drawing.Size(10, 704);
            // 
            // grbTree
            // 
            this.grbTree.Dock = System.Windows.Forms.DockStyle.None;
            this.grbTree.Location = new System.Drawing.Point(38, 33);
            // 
            // tvList
            // 
            this.tvList.Dock = System.Windows.Forms.DockStyle.None;
            this.tvList.LineColor = System.Drawing.Color.Black;
            this.tvList.Location = new System.Drawing.Point(90, 45);
            // 
            // lstInfo
            // 
            this.lstInfo.CheckBoxes = true;
            this.lstInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5,
            this.column6,
            this.column7,
            this.column8,
            this.column9,
            this.column10});
            this.lstInfo.Dock = System.Windows.Forms.DockStyle.None;
            this.lstInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstInfo.Location = new System.Drawing.Point(0, 617);
            this.lstInfo.Size = new System.Drawing.Size(1013, 10);
            this.lstInfo.Visible = false;
            // 
            // butLast
            // 
            this.butLast.Visible = false;
            // 
            // butNext
            // 
            this.butNext.Visible = false;
            // 
            // butPrie
            // 
            this.butPrie.Visible = false;
            // 
            // butFirst
            // 
            this.butFirst.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            // 
            // palBot
            // 
            this.palBot.TabIndex = 3;
            // 
            // pnlLst
            // 
            this.pnlLst.Controls.Add(this.fstq);
            this.pnlLst.Location = new System.Drawing.Point(0, 96);
            this.pnlLst.Size = new System.Drawing.Size(1013, 608);
            this.pnlLst.Controls.SetChildIndex(this.fstq, 0);
            this.pnlLst.Controls.SetChildIndex(this.lstInfo, 0);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Size = new System.Drawing.Size(1013, 704);
            // 
            // butAdd
            // 
            this.butAdd.Location = new System.Drawing.Point(97, 3);
            this.butAdd.Visible = false;
            // 
            // butRev
            // 
            this.butRev.Location = new System.Drawing.Point(173, 6);
            // 
            // butDel
            // 
            this.butDel.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // endT
            // 
            this.endT.Location = new System.Drawing.Point(248, 63);
            this.endT.Name = "endT";
            this.endT.Size = new System.Drawing.Size(108, 21);
            this.endT.TabIndex = 6;
            // 
            // stsT
            // 
            this.stsT.Location = new System.Drawing.Point(69, 62);
            this.stsT.Name = "stsT";
            this.stsT.Size = new System.Drawing.Size(108, 21);
            this.stsT.TabIndex = 5;
            this.stsT.Value = new System.DateTime(2009, 4, 1, 0, 0, 0, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.query);
            this.groupBox1.Controls.Add(this.chkpc);
            this.groupBox1.Controls.Add(this.chkjc);
            this.groupBox1.Controls.Add(this.chksh);
            this.groupBox1.Controls.Add(this.chkbd);
            this.groupBox1.Controls.Add(this.chkbg);
            this.groupBox1.Controls.Add(this.chkkd);
            this.groupBox1.Location = new System.Drawing.Point(546, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(353, 69);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询情况";
            // 
            // query
            // 
            this.query.Location = new System.Drawing.Point(258, 21);
            this.query.Name = "query";
            this.query.Size = new System.Drawing.Size(75, 31);
            this.query.TabIndex = 14;
            this.query.Text = "查询(&Q)";
            this.query.UseVisualStyleBackColor = true;
            this.query.Click += new System.EventHandler(this.query_Click);
            // 
            // chkpc
            // 
            this.chkpc.AutoSize = true;
            this.chkpc.Location = new System.Drawing.Point(101, 18);
            this.chkpc.Name = "chkpc";
            this.chkpc.Size = new System.Drawing.Size(48, 16);
            this.chkpc.TabIndex = 9;
            this.chkpc.Text = "排程";
            this.chkpc.UseVisualStyleBackColor = true;
            // 
            // chkjc
            // 
            this.chkjc.AutoSize = true;
            this.chkjc.Location = new System.Drawing.Point(23, 47);
            this.chkjc.Name = "chkjc";
            this.chkjc.Size = new System.Drawing.Size(48, 16);
            this.chkjc.TabIndex = 11;
            this.chkjc.Text = "检查";
            this.chkjc.UseVisualStyleBackColor = true;
            // 
            // chksh
            // 
            this.chksh.AutoSize = true;
            this.chksh.Location = new System.Drawing.Point(178, 47);
            this.chksh.Name = "chksh";
            this.chksh.Size = new System.Drawing.Size(48, 16);
            this.chksh.TabIndex = 13;
            this.chksh.Text = "审核";
            this.chksh.UseVisualStyleBackColor = true;
            // 
            // chkbd
            // 
            this.chkbd.AutoSize = true;
            this.chkbd.Location = new System.Drawing.Point(178, 17);
            this.chkbd.Name = "chkbd";
            this.chkbd.Size = new System.Drawing.Size(48, 16);
            this.chkbd.TabIndex = 10;
            this.chkbd.Text = "报到";
            this.chkbd.UseVisualStyleBackColor = true;
            // 
            // chkbg
            // 
            this.chkbg.AutoSize = true;
            this.chkbg.Location = new System.Drawing.Point(101, 47);
            this.chkbg.Name = "chkbg";
            this.chkbg.Size = new System.Drawing.Size(48, 16);
            this.chkbg.TabIndex = 12;
            this.chkbg.Text = "报告";
            this.chkbg.UseVisualStyleBackColor = true;
            // 
            // chkkd
            // 
            this.chkkd.AutoSize = true;
            this.chkkd.Checked = true;
            this.chkkd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkkd.Location = new System.Drawing.Point(23, 21);
            this.chkkd.Name = "chkkd";
            this.chkkd.Size = new System.Drawing.Size(48, 16);
            this.chkkd.TabIndex = 8;
            this.chkkd.Text = "开单";
            this.chkkd.UseVisualStyleBackColor = true;
            // 
            // txtblhm
            // 
            this.txtblhm.Location = new System.Drawing.Point(69, 28);
            this.txtblhm.Name = "txtblhm";
            this.txtblhm.Size = new System.Drawing.Size(108, 21);
            this.txtblhm.TabIndex = 1;
            this.txtblhm.DoubleClick += new System.EventHandler(this.txtblhm_DoubleClick);
            this.txtblhm.TextChanged += new System.EventHandler(this.txtblhm_TextChanged);
            this.txtblhm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtblhm_KeyPress);
            // 
            // txtbrxm
            // 
            this.txtbrxm.BackColor = System.Drawing.Color.Yellow;
            this.txtbrxm.Location = new System.Drawing.Point(248, 28);
            this.txtbrxm.Name = "txtbrxm";
            this.txtbrxm.ReadOnly = true;
            this.txtbrxm.Size = new System.Drawing.Size(108, 21);
            this.txtbrxm.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "病历号码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(189, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "病人姓名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "开始日期";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(189, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "截止日期";
            // 
            // column1
            // 
            this.column1.Text = "序号";
            this.column1.Width = 57;
            // 
            // column2
            // 
            this.column2.Text = "病历号码";
            this.column2.Width = 86;
            // 
            // column3
            // 
            this.column3.Text = "姓名";
            this.column3.Width = 80;
            // 
            // column4
            // 
            this.column4.Text = "开单时间";
            this.column4.Width = 130;
            // 
            // column5
            // 
            this.column5.Text = "排程时间";
            this.column5.Width = 126;
            // 
            // column6
            // 
            this.column6.Text = "报到时间";
            this.column6.Width = 91;
            // 
            // column7
            // 
            this.column7.Text = "检查时间";
            this.column7.Width = 103;
            // 
            // column8
            // 
            this.column8.Text = "报告时间";
            this.column8.Width = 118;
            // 
            // column9
            // 
            this.column9.Text = "审核时间";
            this.column9.Width = 122;
            // 
            // column10
            // 
            this.column10.Text = "报告发放";
            this.column10.Width = 96;
            // 
            // fstq
            // 
            this.fstq.AllowUserToAddRows = false;
            this.fstq.AllowUserToDeleteRows = false;
            this.fstq.AllowUserToResizeRows = false;
            this.fstq.BackgroundColor = System.Drawing.SystemColors.Window;
            this.fstq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fstq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.fstq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fstq.Location = new System.Drawing.Point(0, 0);
            this.fstq.Name = "fstq";
            this.fstq.RowHeadersVisible = false;
            this.fstq.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.fstq.RowTemplate.Height = 23;
            this.fstq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fstq.Size = new System.Drawing.Size(1013, 608);
            this.fstq.TabIndex = 1;
            this.fstq.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fstq_CellClick);
            this.fstq.CurrentCellDirtyStateChanged += new System.EventHandler(this.fstq_CurrentCellDirtyStateChanged);
            this.fstq.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fstq_CellContentClick);
            this.fstq.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.fstq_CellPainting);
            this.fstq.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.fstq_DataBindingComplete);
            // 
            // strtAge
            // 
            this.strtAge.Location = new System.Drawing.Point(397, 27);
            this.strtAge.Name = "strtAge";
            this.strtAge.Size = new System.Drawing.Size(42, 21);
            this.strtAge.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(362, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "年龄";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(363, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "检查种类";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(445, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "岁 至";
            // 
            // endAge
            // 
            this.endAge.Location = new System.Drawing.Point(486, 27);
            this.endAge.Name = "endAge";
            this.endAge.Size = new System.Drawing.Size(37, 21);
            this.endAge.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(528, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "岁";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(419, 64);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 7;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // frmStatetime_Query
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Name = "frmStatetime_Query";
            this.Text = "状态时间查询";
            this.Load += new System.EventHandler(this.frmStatetime_Query_Load);
            this.pnlInput.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.grbQuery.ResumeLayout(false);
            this.grbQuery.PerformLayout();
            this.pnlTree.ResumeLayout(false);
            this.grbTree.ResumeLayout(false);
            this.palBot.ResumeLayout(false);
            this.pnlLst.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fstq)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
