// 替身（stand-in）：ODP.NET 的 Oracle.DataAccess.Client 与 Oracle 服务器在此处无法获得。
// 这里只有 Share.dbAccess 与 Share.Global 调用的类和成员，每条语句交给 SQLite（Mono.Data.Sqlite），
// 连接串的 Data Source 即 SQLite 文件。程序 SQL 用到的 Oracle 写法在此按 Oracle 的含义给出：
// TO_CHAR、TO_DATE、MONTHS_BETWEEN、SYSDATE 与 WHERE 中的外连接 a.X=b.Y(+)。日期以 'YYYY-MM-DD HH24:MI:SS' 文本存放。
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Oracle.DataAccess.Client
{
    public class OracleConnection
    {
        internal SqliteConnection conn;

        static OracleConnection()
        {
            SqliteFunction.RegisterFunction(typeof(ToChar));
            SqliteFunction.RegisterFunction(typeof(ToDate));
            SqliteFunction.RegisterFunction(typeof(MonthsBetween));
        }

        public OracleConnection(string connectionString)
        {
            conn = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            conn.Open();
        }

        public OracleTransaction BeginTransaction()
        {
            return new OracleTransaction(conn.BeginTransaction());
        }
    }

    public class OracleTransaction
    {
        private SqliteTransaction trans;

        internal OracleTransaction(SqliteTransaction trans)
        {
            this.trans = trans;
        }

        public void Commit()
        {
            trans.Commit();
        }

        public void Rollback()
        {
            trans.Rollback();
        }
    }

    public class OracleCommand : IDisposable
    {
        internal SqliteCommand cmd;

        public OracleCommand(string sql, OracleConnection conn)
        {
            cmd = new SqliteCommand(ToSqlite(sql), conn.conn);
        }

        public CommandType CommandType
        {
            // Only a setter is given here, while the ODP.NET property can also be read.
            set { cmd.CommandType = value; }
        }

        public int ExecuteNonQuery()
        {
            return cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
            cmd.Dispose();
        }

        /// <summary>
        /// SYSDATE 换成当前时间；a.X=b.Y(+) 换成 LEFT JOIN b ON a.X=b.Y
        /// </summary>
        private static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\bsysdate\b", "strftime('%Y-%m-%d %H:%M:%S','now','localtime')", RegexOptions.IgnoreCase);
            Match m;
            while ((m = Regex.Match(sql, @"(\w+\.\w+)\s*=\s*(\w+)(\.\w+)\s*\(\+\)")).Success)
            {
                string on = m.Groups[1].Value + "=" + m.Groups[2].Value + m.Groups[3].Value;
                sql = sql.Remove(m.Index, m.Length).Insert(m.Index, "1=1 ");
                sql = new Regex(@",\s*(\w+\s+" + m.Groups[2].Value + @")\b").Replace(sql, " LEFT JOIN $1 ON " + on + " ", 1);
            }
            return sql;
        }
    }

    public class OracleDataAdapter
    {
        private SqliteDataAdapter adapter;

        public OracleDataAdapter(OracleCommand cmd)
        {
            adapter = new SqliteDataAdapter(cmd.cmd);
        }

        public int Fill(DataSet ds, string tableName)
        {
            return adapter.Fill(ds, tableName);
        }
    }

    /// <summary>
    /// Oracle 日期格式（YYYY、MM、DD、HH24、MI、SS）
    /// </summary>
    internal static class OracleDate
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static DateTime Parse(object value)
        {
            return DateTime.Parse((string)value, Inv);
        }

        public static string Text(DateTime value, string format)
        {
            return value.ToString(format.ToUpper().Replace("YYYY", "yyyy").Replace("DD", "dd").Replace("HH24", "HH").Replace("MI", "mm").Replace("SS", "ss"), Inv);
        }
    }

    [SqliteFunction(Name = "TO_CHAR", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class ToChar : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // A non-text first argument gives null here, whereas Oracle TO_CHAR would format a
            // number.
            return args[0] is string ? OracleDate.Text(OracleDate.Parse(args[0]), (string)args[1]) : null;
        }
    }

    /// <summary>
    /// 与 Oracle 一样，任何分隔符都可以：2026/12/1 即 2026-12-01
    /// </summary>
    [SqliteFunction(Name = "TO_DATE", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class ToDate : SqliteFunction
    {
        private static readonly string[] Parts = { "YYYY", "MM", "DD", "HH24", "MI", "SS" };

        public override object Invoke(object[] args)
        {
            MatchCollection nums = Regex.Matches(args[0] as string ?? "", @"\d+");
            // Text with no digits gives null here, whereas Oracle raises a conversion error.
            if (nums.Count == 0)
            {
                return null;
            }
            // Missing parts default to 0001-01-01 here, whereas Oracle takes the current year and
            // month and day 1.
            int[] v = { 1, 1, 1, 0, 0, 0 };
            MatchCollection fmt = Regex.Matches(((string)args[1]).ToUpper(), string.Join("|", Parts));
            for (int i = 0; i < fmt.Count && i < nums.Count; i++)
            {
                v[Array.IndexOf(Parts, fmt[i].Value)] = int.Parse(nums[i].Value);
            }
            return new DateTime(v[0], v[1], v[2], v[3], v[4], v[5]).ToString("yyyy-MM-dd HH:mm:ss", OracleDate.Inv);
        }
    }

    /// <summary>
    /// 同日或同为月末时为整月，否则零头按 31 天一月
    /// </summary>
    [SqliteFunction(Name = "MONTHS_BETWEEN", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class MonthsBetween : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (!(args[0] is string) || !(args[1] is string))
            {
                return null;
            }
            DateTime d1 = OracleDate.Parse(args[0]);
            DateTime d2 = OracleDate.Parse(args[1]);
            double months = (d1.Year - d2.Year) * 12 + d1.Month - d2.Month;
            if (d1.Day == d2.Day || (d1.AddDays(1).Month != d1.Month && d2.AddDays(1).Month != d2.Month))
            {
                return months;
            }
            return months + (d1.Day - d2.Day + (d1.TimeOfDay - d2.TimeOfDay).TotalDays) / 31;
        }
    }
}
