/*
 * Records the first argument as Global.g_UserId and runs frmStatetime_Query. The form is built
 * from the next four arguments when at least five arguments are given, and with its parameterless
 * constructor otherwise.
 */
using System;
using System.Windows.Forms;
using Share;

namespace Chk_Statetime_Query
{
    static class Program
    {
        /// <summary>
        /// 程序入口：args[0] 为登录的员工代码；另有病历号、姓名、开始日期、截止日期时，
        /// 如系统其它模块一样按第二个构造函数打开
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // An empty argument list throws here, before any form exists.
            Global.g_UserId = args[0];
            frmStatetime_Query frm;
            if (args.Length >= 5)
            {
                frm = new frmStatetime_Query(args[1], args[2], args[3], args[4]);
            }
            else
            {
                frm = new frmStatetime_Query();
            }
            Application.Run(frm);
        }
    }
}
