/*
 * Drives the status-time query form end to end, using the private controls found by field name.
 * Each test gets freshly seeded data from Site's constructor and then either opens the form or
 * starts the program through its entry point. It fills boxes and clicks buttons through Get and
 * Raise, then checks the grid, the database or the texts collected in Shown. Modal windows are
 * answered by Site's timer, and OnRun does the same for the main window of the entry point. All
 * tests share one database and the static user id, so tests run one at a time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Chk_Statetime_Query;
using Share;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Chk_statetime_query.Tests
{
    /// <summary>
    /// Deriving from Site gives each test a new instance, so the constructor reseeds the data and
    /// Dispose closes the forms after each test.
    /// </summary>
    public class FormTests : Site
    {
        /// <summary>
        /// These are in the order of A1's dates, from 2 to 7 November, and the loop in
        /// Each_status_box_selects_by_its_own_date relies on that order.
        /// </summary>
        private static readonly string[] Boxes = { "chkkd", "chkpc", "chkbd", "chkjc", "chkbg", "chksh" };

        private static frmStatetime_Query Open()
        {
            frmStatetime_Query form = new frmStatetime_Query();
            // Show rather than ShowDialog keeps control on the test thread, and DoEvents lets
            // pending window messages run before controls are read.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>按开始、截止日期和勾选的状态查询，返回表格中的申请编号</summary>
        private static string Query(Form form, string start, string end, params string[] boxes)
        {
            // Every box in Boxes is set on each call, so any box not passed in is unchecked and
            // earlier queries leave no ticks behind.
            Get<DateTimePicker>(form, "stsT").Value = DateTime.Parse(start);
            Get<DateTimePicker>(form, "endT").Value = DateTime.Parse(end);
            foreach (string box in Boxes)
            {
                Get<CheckBox>(form, box).Checked = boxes.Contains(box);
            }
            Get<Button>(form, "query").PerformClick();
            Application.DoEvents();
            // Returns "" for an empty grid, or for example "A1,A2" when both seeded exams match.
            return string.Join(",", Get<DataGridView>(form, "fstq").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Aply_No"].Value));
        }

        /// <summary>点击第 row 行的报告发放</summary>
        private static DataGridViewRow ClickGrant(Form form, int row)
        {
            DataGridView grid = Get<DataGridView>(form, "fstq");
            // CurrentCell is set before the click so the grid stands as it would after a real
            // click on that cell.
            grid.CurrentCell = grid.Rows[row].Cells["Grant_Flg"];
            Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row));
            // The same row object is returned, so callers read the cells as the click handler left
            // them.
            return grid.Rows[row];
        }

        private static object[] Cells(DataGridViewRow row, params string[] names)
        {
            // Values come back in the order of names, so Assert.Equal can compare column by
            // column.
            return names.Select(n => row.Cells[n].Value).ToArray();
        }

        [Fact]
        public void Start_logs_in_and_fills_the_staff_exam_types()
        {
            // Cleared so the staff code can only come from the argument passed to the entry point.
            Global.g_UserId = "";
            object[] items = null;
            int selected = -1;
            // Runs on the main window once Application.Run shows it, and closing that window ends
            // Run so Invoke returns.
            Action<Form> readTypes = f =>
            {
                ComboBox types = Get<ComboBox>(f, "comboBox1");
                items = types.Items.Cast<object>().ToArray();
                selected = types.SelectedIndex;
                f.Close();
            };
            OnRun = readTypes;
            typeof(frmStatetime_Query).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "S01" } });
            // S01 is seeded with 'CT|MR', which gives the Sys_Dict names of those two codes and
            // then a blank item that starts selected. DR is in the dictionary but not offered.
            Assert.Equal(new object[] { "CT", "磁共振", "" }, items);
            Assert.Equal(2, selected);

            // 没有检查种类的员工：只有空白一项
            Run("insert into Chk_Staff values('S02','')");
            // Set again because Tick clears OnRun after one use.
            OnRun = readTypes;
            typeof(frmStatetime_Query).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "S02" } });
            Assert.Equal(new object[] { "" }, items);
        }

        [Fact]
        public void Start_with_four_more_arguments_opens_prefilled()
        {
            object[] values = null;
            OnRun = f =>
            {
                values = new object[] { Get<TextBox>(f, "txtblhm").Text, Get<TextBox>(f, "txtbrxm").Text,
                    Get<DateTimePicker>(f, "stsT").Value.Date, Get<DateTimePicker>(f, "endT").Value.Date };
                f.Close();
            };
            // Arguments are staff code, chart id, patient name, start date and end date.
            typeof(frmStatetime_Query).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "S01", "1001", "张三", "2026-11-01", "2026-11-30" } });
            Assert.Equal(new object[] { "1001", "张三", new DateTime(2026, 11, 1), new DateTime(2026, 11, 30) }, values);
        }

        [Fact]
        public void Query_shows_the_times_name_age_and_grant_of_each_exam()
        {
            Form form = Open();
            // Only the order date is checked: A1 was ordered on 2 November and A2 on 20 November,
            // so both fall in November.
            Assert.Equal("A1,A2", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
            DataGridViewRow[] rows = Get<DataGridView>(form, "fstq").Rows.Cast<DataGridViewRow>().ToArray();
            // A1 holds every date, and its Grant_Dt is null, shown as "".
            Assert.Equal(new object[] { 1, "1001", "张三", "46岁", "头颅CT", "2026-11-02 09:00:00", "2026-11-03", "2026-11-04 10:00:00",
                "2026-11-05 10:30:00", "2026-11-06 11:00:00", "2026-11-07 12:00:00", "2026-11-08 08:00:00", "N", "" },
                Cells(rows[0], "Seq", "Cht_Id", "Cht_Nm", "Cht_Age", "Chi_Nm", "Ord_Time", "Chk_Dt_C", "Arr_Dt", "Chk_Dt", "Rept_Dt", "Rept_Chk_Dt", "Rept_Rec_Dt", "Grant_Flg", "Grant_Dt"));
            // 没有挂号记录的检查，不限年龄时也要查出
            Assert.Equal(new object[] { 2, "李四", "20岁", "2026-11-20 08:00:00", "" }, Cells(rows[1], "Seq", "Cht_Nm", "Cht_Age", "Ord_Time", "Arr_Dt"));
        }

        [Fact]
        public void Query_filters_by_chart_id_age_and_exam_type()
        {
            Form form = Open();
            // 1002 is A2's chart id.
            Get<TextBox>(form, "txtblhm").Text = "1002";
            Assert.Equal("A2", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
            Get<TextBox>(form, "txtblhm").Text = "";

            // The range 40 to 50 keeps A1 (46) and drops A2 (20), while 40 to 45 drops both.
            Get<TextBox>(form, "strtAge").Text = "40";
            Get<TextBox>(form, "endAge").Text = "50";
            Assert.Equal("A1", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
            Get<TextBox>(form, "endAge").Text = "45";
            Assert.Equal("", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
            Get<TextBox>(form, "strtAge").Text = "";

            // Index 0 is CT, the code of A1, and index 1 is MR, the code of A2.
            Get<ComboBox>(form, "comboBox1").SelectedIndex = 0;
            Assert.Equal("A1", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
            Get<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            Assert.Equal("A2", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
            // 未选中任何一项（如手输了列表中没有的种类）：不按种类筛选
            Get<ComboBox>(form, "comboBox1").SelectedIndex = -1;
            Assert.Equal("A1,A2", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
        }

        [Fact]
        public void Each_status_box_selects_by_its_own_date()
        {
            Form form = Open();
            // A1 的开单、排程、报到、检查、报告、审核依次在 11 月 2 日至 7 日
            for (int i = 0; i < Boxes.Length; i++)
            {
                // For i from 0 to 5, day runs from 02 to 07 and next from 03 to 08. The
                // single-digit concatenation would break with a seventh box, since that gives
                // "2026-11-010".
                string day = "2026-11-0" + (2 + i);
                string next = "2026-11-0" + (3 + i);
                Assert.Equal("A1", Query(form, day, day, Boxes[i]));
                Assert.Equal("", Query(form, next, next, Boxes[i]));
            }
            // A1 was ordered on 2 November and audited on 7 November, so finding it on 7 November
            // shows that a row matches when the date of any checked box falls in the range.
            Assert.Equal("A1", Query(form, "2026-11-07", "2026-11-07", "chkkd", "chksh"));
        }

        [Fact]
        public void Age_errors_show_their_message_and_query_nothing()
        {
            Form form = Open();
            // "四十" is not an integer, and a start of 51 is above the end of 50. Both queries leave
            // the grid empty.
            Get<TextBox>(form, "strtAge").Text = "四十";
            Get<TextBox>(form, "endAge").Text = "50";
            Assert.Equal("", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
            Get<TextBox>(form, "strtAge").Text = "51";
            Assert.Equal("", Query(form, "2026-11-01", "2026-11-30", "chkkd"));
            // Messages are recorded in the order they appeared.
            Assert.Equal(new[] { "开始年龄和结束年龄请输入有效整数！", "开始年龄不能大于结束年龄！" }, Shown);
        }

        [Fact]
        public void Double_click_on_chart_id_finds_the_chosen_patient()
        {
            Form form = Open();
            // Chooses row 1 of the find dialog by double-click, and the dialog's title is what
            // gets recorded.
            OnModal = f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgvFind");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 1));
            };
            // Double-clicking the chart id box opens the patient finder.
            Raise(Get<TextBox>(form, "txtblhm"), "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(new[] { "查找病人信息" }, Shown);
            Assert.Equal("1002", Get<TextBox>(form, "txtblhm").Text);
            Assert.Equal("李四", Get<TextBox>(form, "txtbrxm").Text);
        }

        [Fact]
        public void Enter_turns_a_card_into_its_patient_and_queries()
        {
            Form form = Open();
            Query(form, "2026-11-01", "2026-11-30", "chkkd");
            TextBox chart = Get<TextBox>(form, "txtblhm");
            // 2234567890 is the card number of patient 1002. Enter resolves it without any dialog
            // and queries again, leaving only A2.
            chart.Text = "2234567890";
            Raise(chart, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Empty(Shown);
            Assert.Equal("1002", chart.Text);
            Assert.Equal("李四", Get<TextBox>(form, "txtbrxm").Text);
            Assert.Equal("A2", string.Join(",", Get<DataGridView>(form, "fstq").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Aply_No"].Value)));

            chart.Text = "";
            // Emptying the chart id also empties the name box.
            Assert.Equal("", Get<TextBox>(form, "txtbrxm").Text);
            // 回车以外的键不查询
            Raise(chart, "OnKeyPress", new KeyPressEventArgs('1'));
            // RowCount still shows the one row from the Enter query, so the '1' key did not query
            // again.
            Assert.Equal(1, Get<DataGridView>(form, "fstq").RowCount);
        }

        [Fact]
        public void Find_dialog_narrows_as_typed_and_Esc_chooses_nothing()
        {
            Form form = Open();
            int[] counts = null;
            OnModal = f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgvFind");
                int before = grid.RowCount;
                // Both patients match "100", so the list holds 2 rows, and typing "L" narrows it
                // to 1.
                Get<TextBox>(f, "txtFind").Text = "L";
                counts = new[] { before, grid.RowCount };
                // Escape closes the finder without a choice, so the chart id keeps "100" and the
                // name stays blank.
                Raise(f, "ProcessCmdKey", new Message(), Keys.Escape);
            };
            TextBox chart = Get<TextBox>(form, "txtblhm");
            chart.Text = "100";
            Raise(chart, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { 2, 1 }, counts);
            Assert.Equal("100", chart.Text);
            Assert.Equal("", Get<TextBox>(form, "txtbrxm").Text);
        }

        [Fact]
        public void Grant_sets_the_date_unless_fees_are_unpaid_and_untick_clears_it()
        {
            Form form = Open();
            Query(form, "2026-11-01", "2026-11-30", "chkkd");
            // A1 has an invoice on its 'O' fee row and A2 does not, so only A1 can be ticked. A1's
            // 'I' row without an invoice does not block it.
            DataGridViewRow a1 = ClickGrant(form, 0);
            Assert.Equal("Y", a1.Cells["Grant_Flg"].Value);
            Assert.InRange(DateTime.Parse((string)a1.Cells["Grant_Dt"].Value), DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.Equal(new object[] { "N", "" }, Cells(ClickGrant(form, 1), "Grant_Flg", "Grant_Dt"));
            // A second click on A1 unticks it and clears the date.
            Assert.Equal(new object[] { "N", "" }, Cells(ClickGrant(form, 0), "Grant_Flg", "Grant_Dt"));
        }

        [Fact]
        public void Save_writes_the_grants_and_queries_again()
        {
            Form form = Open();
            Query(form, "2026-11-01", "2026-11-30", "chkkd");
            // The shown date is kept so it can be compared with the saved value.
            string date = (string)ClickGrant(form, 0).Cells["Grant_Dt"].Value;
            Get<Button>(form, "butRev").PerformClick();
            // A2 stays N, and ifnull turns its null date into "".
            Assert.Equal(new[] { "A1 Y " + date, "A2 N " },
                Rows("select Aply_No, Grant_Flg, ifnull(Grant_Dt, '') d from CHK_HK_MST order by Aply_No").Select(r => r[0] + " " + r[1] + " " + r[2]));
            DataGridViewRow a1 = Get<DataGridView>(form, "fstq").Rows[0];
            Assert.Equal(new object[] { "Y", date }, Cells(a1, "Grant_Flg", "Grant_Dt"));
            // After saving, the query runs again and the granted row can no longer be edited.
            Assert.True(a1.Cells["Grant_Flg"].ReadOnly);
        }

        [Fact]
        public void Failed_save_keeps_no_part_of_it()
        {
            Form form = Open();
            Query(form, "2026-11-01", "2026-11-30", "chkkd");
            ClickGrant(form, 0);
            // The trigger aborts only the update of A2, and the test expects A1's update to be
            // undone along with it.
            Run("create trigger fail_A2 before update on CHK_HK_MST when new.Aply_No='A2' begin select raise(abort, 'locked'); end");
            Get<Button>(form, "butRev").PerformClick();
            Assert.Equal(new[] { "更新业务主表报告发放状态失败！" }, Shown);
            Assert.Equal("N", Rows("select Grant_Flg from CHK_HK_MST where Aply_No='A1'")[0][0]);
        }
    }
}
