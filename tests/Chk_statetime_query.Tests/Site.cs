/*
 * Provides the shared test harness: a database rebuilt once per run and reseeded for each test,
 * plus a timer that answers modal windows. The timer ticks whenever the test pumps messages,
 * either through DoEvents or inside a modal loop. Each tick records the newest open modal's
 * message or title in Shown and applies OnModal, or else cancels it. It then hands the first
 * visible form to OnRun once. Dispose stops the timer and disposes every open form. Get and Raise
 * reach private fields and protected methods by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Share;

namespace Chk_statetime_query.Tests
{
    /// <summary>
    /// 测试的数据库与界面辅助：每个测试重建数据，打开窗体，并处理出现的模态窗口
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// Runs once per test process before the first Site is built. Later tests only empty and
        /// refill the tables.
        /// </summary>
        static Site()
        {
            File.Delete("his.db");
            dbAccess.ExecuteNonQuery(CommandType.Text, File.ReadAllText("schema.sql"));
        }

        /// <summary>
        /// Ten days past 46 years, so the computed age stays 46 whatever the current date.
        /// </summary>
        public static readonly string Birth46 = DateTime.Today.AddYears(-46).AddDays(-10).ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>出现过的模态窗口：消息框的内容，或窗口标题</summary>
        public readonly List<string> Shown = new List<string>();
        /// <summary>对下一个模态窗口要做的事；没有时按取消关闭</summary>
        public Action<Form> OnModal;
        /// <summary>Application.Run 打开主窗体后要做的事</summary>
        public Action<Form> OnRun;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Site()
        {
            // Fixes the culture so dates format and parse the same way on any machine.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            Global.g_UserId = "S01";
            // The trigger from Failed_save_keeps_no_part_of_it is dropped first. A2 points at
            // ticket T9, which has no REG_TICKET row, and holds only its order time.
            Run("drop trigger if exists fail_A2",
                "delete from CHK_HK_MST", "delete from REG_TICKET", "delete from Opd_Presc_Price",
                "delete from Sys_Dict", "delete from Chk_Staff", "delete from Reg_Cht_Pat",
                "insert into Chk_Staff values('S01','CT|MR')",
                "insert into Sys_Dict values(1,null,'REPT_TYPE','检查种类','Y')",
                "insert into Sys_Dict values(2,1,'CT','CT','Y')",
                "insert into Sys_Dict values(3,1,'MR','磁共振','Y')",
                "insert into Sys_Dict values(4,1,'DR','DR','Y')",
                "insert into Reg_Cht_Pat values('1001','张三','ZS','XD','1234567890')",
                "insert into Reg_Cht_Pat values('1002','李四','LS','SL','2234567890')",
                "insert into REG_TICKET values('T1','" + Birth46 + "')",
                "insert into CHK_HK_MST values('A1','1001','张三|男|46岁','D01|王医生|内科|门诊|2026-11-02 09:00:00','头颅CT','CT','T1'," +
                "'2026-11-02 09:00:00','2026-11-03','2026-11-04 10:00:00','2026-11-05 10:30:00','2026-11-06 11:00:00','2026-11-07 12:00:00','2026-11-08 08:00:00',null,null,'N',null)",
                "insert into CHK_HK_MST(Aply_No,Cht_Id,Pat_Info,Ord_Staf_Info,Chi_Nm,Chk_Cde,Dt_Seq,open_ord_time,Grant_Flg) " +
                "values('A2','1002','李四|女|20岁','D02|赵医生|骨科|门诊|2026-11-20 08:00:00','腰椎MR','MR','T9','2026-11-20 08:00:00','N')",
                "insert into Opd_Presc_Price values('A1','O','INV1')",
                "insert into Opd_Presc_Price values('A1','I',null)",
                "insert into Opd_Presc_Price values('A2','O',null)");
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        public static void Run(params string[] sqls)
        {
            foreach (string sql in sqls)
            {
                dbAccess.ExecuteNonQuery(CommandType.Text, sql);
            }
        }

        public static DataRow[] Rows(string sql)
        {
            return dbAccess.ExecuteDataset(CommandType.Text, sql, "t").Tables[0].Select();
        }

        private void Tick(object sender, EventArgs e)
        {
            // Takes the most recently opened modal and skips any whose DialogResult is already
            // set, because such a window is already closing.
            Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
            if (modal != null)
            {
                // A window with a private msgbox_text field is recorded by that message, and any
                // other window by its title.
                FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Shown.Add(text != null ? (string)text.GetValue(modal) : modal.Text);
                // OnModal is cleared before it is called, so it handles exactly one window.
                Action<Form> act = OnModal ?? (f => f.DialogResult = DialogResult.Cancel);
                OnModal = null;
                act(modal);
            }
            // Searched only while OnRun is set, and OnRun is cleared before it is called so its
            // Close does not trigger it again.
            Form main = OnRun == null ? null : Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
            if (main != null)
            {
                Action<Form> act = OnRun;
                OnRun = null;
                act(main);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            // Copied with ToList because disposing a form removes it from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
        }

        /// <summary>窗体或控件的非公开字段</summary>
        public static T Get<T>(object o, string name)
        {
            // An unknown name makes GetField return null, so the GetValue call throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>调用控件的受保护方法，如用户操作时的 OnKeyPress、OnDoubleClick</summary>
        public static void Raise(object o, string method, params object[] args)
        {
            // DoEvents lets handlers' follow-up messages and timer ticks run before the test
            // asserts.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
            Application.DoEvents();
        }
    }
}
