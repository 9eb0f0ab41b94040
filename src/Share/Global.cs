using System.Data;
using Oracle.DataAccess.Client;

namespace Share
{
    /// <summary>
    /// 全局变量与公用方法
    /// </summary>
    public class Global
    {
        /// <summary>
        /// 下拉框数据：代码与名称
        /// </summary>
        public struct cbxData
        {
            public string StrCde;
            public string Name;
        }

        /// <summary>
        /// 组合字段的分隔符，如 Pat_Info 为 姓名|性别|年龄|…
        /// </summary>
        public const string gSplit = "|";

        /// <summary>
        /// 登录的员工代码
        /// </summary>
        public static string g_UserId = "";

        /// <summary>
        /// Shared by every caller, so only one transaction can be open through these methods at a
        /// time.
        /// </summary>
        private static OracleTransaction trans;

        /// <summary>
        /// 开始事务
        /// </summary>
        public static void BeginTrans()
        {
            trans = dbAccess.Connection.BeginTransaction();
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public static void CommitTrans()
        {
            // Must follow BeginTrans. The field is cleared afterwards, so a second Commit or
            // Rollback throws NullReferenceException.
            trans.Commit();
            trans = null;
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public static void RollbackTrans()
        {
            trans.Rollback();
            trans = null;
        }

        /// <summary>
        /// 取 Sys_Dict 中代码为 code 的 Dict_Id，没有时为 ""
        /// </summary>
        public static string GetSys_Dict_Id(string code)
        {
            // Quotes in code are doubled so the value stays one SQL literal. A null code throws.
            DataSet ds = dbAccess.ExecuteDataset(CommandType.Text, "Select Dict_Id From Sys_Dict Where Dict_Cde='" + code.Replace("'", "''") + "'", "Sys_Dict");
            return ds.Tables[0].Rows.Count == 0 ? "" : ds.Tables[0].Rows[0]["Dict_Id"].ToString();
        }
    }
}
