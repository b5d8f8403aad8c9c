using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace ImpDDal
{
    /// <summary>
    /// SQLite 数据访问帮助类。连接字符串取自宿主配置（网站的 web.config 或程序的 App.config）appSettings 的 ConnectionString，
    /// 第一次打开某个数据库时执行 Schema.sql 建表。参数在 SQL 中依次写作 @p0、@p1……
    /// </summary>
    public static class SqliteHelper
    {
        private static readonly HashSet<string> initialized = new HashSet<string>();

        /// <summary>
        /// 打开数据库连接
        /// </summary>
        private static SqliteConnection Open()
        {
            string connectionString = ConfigurationManager.AppSettings["ConnectionString"];
            SqliteConnection conn = new SqliteConnection(connectionString);
            try
            {
                conn.Open();
                lock (initialized)
                {
                    if (!initialized.Contains(connectionString))
                    {
                        using (Stream stream = typeof(SqliteHelper).Assembly.GetManifestResourceStream("ImpDDal.Schema.sql"))
                        using (StreamReader reader = new StreamReader(stream))
                        using (SqliteCommand cmd = new SqliteCommand(reader.ReadToEnd(), conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                        initialized.Add(connectionString);
                    }
                }
                return conn;
            }
            catch
            {
                conn.Dispose();
                throw;
            }
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 执行增删改，返回影响的行数
        /// </summary>
        public static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, values))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行查询，用 read 把每一行转换为实体
        /// </summary>
        public static IList<T> Query<T>(string sql, Func<IDataRecord, T> read, params object[] values)
        {
            IList<T> list = new List<T>();
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, values))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(read(reader));
                }
            }
            return list;
        }

        /// <summary>
        /// 执行查询，返回第一个实体，没有时返回 null
        /// </summary>
        public static T QueryOne<T>(string sql, Func<IDataRecord, T> read, params object[] values) where T : class
        {
            IList<T> list = Query(sql, read, values);
            return list.Count > 0 ? list[0] : null;
        }
    }
}
