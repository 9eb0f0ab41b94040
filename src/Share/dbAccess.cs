/*
 * Runs every query and statement of the program over one static Oracle connection. The connection
 * is opened on first use from the "his" connection string and then kept open, while commands are
 * created and disposed on each call.
 */
using System.Configuration;
using System.Data;
using Oracle.DataAccess.Client;

namespace Share
{
    /// <summary>
    /// 数据库访问：全程序共用一个连接，首次使用时按 App.config 的连接串打开
    /// </summary>
    public class dbAccess
    {
        private static OracleConnection conn;

        internal static OracleConnection Connection
        {
            get
            {
                // The connection is created and opened only once; later calls hand back the same
                // object without looking at its state.
                if (conn == null)
                {
                    conn = new OracleConnection(ConfigurationManager.ConnectionStrings["his"].ConnectionString);
                    conn.Open();
                }
                return conn;
            }
        }

        /// <summary>
        /// 执行查询，结果为一个名为 tableName 的表
        /// </summary>
        public static DataSet ExecuteDataset(CommandType commandType, string sql, string tableName)
        {
            DataSet ds = new DataSet();
            using (OracleCommand cmd = new OracleCommand(sql, Connection))
            {
                cmd.CommandType = commandType;
                // Fill puts the rows into one table named tableName inside a fresh DataSet, so
                // callers read it as Tables[0].
                new OracleDataAdapter(cmd).Fill(ds, tableName);
            }
            return ds;
        }

        /// <summary>
        /// 执行语句，返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(CommandType commandType, string sql)
        {
            using (OracleCommand cmd = new OracleCommand(sql, Connection))
            {
                cmd.CommandType = commandType;
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
