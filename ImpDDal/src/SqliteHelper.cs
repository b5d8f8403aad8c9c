/*
 * Holds every database call in the data layer. Each call outside a transaction reads the
 * connection string from appSettings, opens a connection, and runs the embedded Schema.sql the
 * first time this process sees that string. It then binds the values as @p0, @p1 and so on, runs
 * the command and disposes the connection. InTransaction keeps its connection in the thread-static
 * current field, and Run reuses that connection instead of opening one, so every statement inside
 * the work shares one transaction. Execute, Scalar, Query and QueryOne are thin wrappers over Run.
 */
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
        /// <summary>
        /// Connection strings whose schema has already run in this process; the set is only touched
        /// under a lock on itself.
        /// </summary>
        private static readonly HashSet<string> initialized = new HashSet<string>();

        /// <summary>
        /// 本线程上 InTransaction 打开的连接，不在事务中时为 null
        /// </summary>
        [ThreadStatic]
        private static SqliteConnection current;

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
                // The lock stays held while the script runs, so concurrent first opens wait
                // instead of running the schema twice.
                lock (initialized)
                {
                    if (!initialized.Contains(connectionString))
                    {
                        // If the script or the resource fails, the catch below disposes the
                        // connection and rethrows, and the string is not recorded, so the next
                        // Open runs the script again.
                        using (Stream stream = typeof(SqliteHelper).Assembly.GetManifestResourceStream("ImpDDal.Schema.sql"))
                        using (StreamReader reader = new StreamReader(stream))
                        using (SqliteCommand cmd = new SqliteCommand(reader.ReadToEnd(), conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                        // Recorded only after the script has run without throwing.
                        initialized.Add(connectionString);
                    }
                }
                return conn;
            }
            catch
            {
                // Disposes the connection when opening or the schema run fails, so it is not left
                // open, and then rethrows the original exception.
                conn.Dispose();
                throw;
            }
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                // The parameter name comes from the position, so in Execute(sql, "a", null) @p0 is
                // "a" and @p1 is SQL NULL through DBNull.Value.
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 用本线程事务的连接（不在事务中时新开一个）执行 sql
        /// </summary>
        private static TResult Run<TResult>(string sql, object[] values, Func<SqliteCommand, TResult> run)
        {
            // current is non-null only while InTransaction runs on this thread.
            SqliteConnection conn = current ?? Open();
            try
            {
                using (SqliteCommand cmd = Command(conn, sql, values))
                {
                    return run(cmd);
                }
            }
            finally
            {
                // Only a connection opened here is disposed; the transaction's connection stays
                // open until InTransaction finishes.
                if (conn != current)
                {
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 在一个事务中执行 work，其中的增删改查共用一个连接；work 抛出异常时全部回滚。已在事务中时并入该事务
        /// </summary>
        public static T InTransaction<T>(Func<T> work)
        {
            // A nested call joins the outer transaction, so its writes commit or roll back with
            // the outer work.
            if (current != null)
            {
                return work();
            }
            using (SqliteConnection conn = Open())
            using (SqliteTransaction transaction = conn.BeginTransaction())
            {
                // Thread-static, so Run on other threads keeps opening its own connections.
                current = conn;
                try
                {
                    T result = work();
                    // Commit runs only when work returns. If work throws, the transaction is
                    // disposed without a commit and its changes are rolled back.
                    transaction.Commit();
                    return result;
                }
                finally
                {
                    // Cleared in finally so later calls on this thread do not pick up the disposed
                    // connection.
                    current = null;
                }
            }
        }

        /// <summary>
        /// 执行增删改，返回影响的行数
        /// </summary>
        public static int Execute(string sql, params object[] values)
        {
            return Run(sql, values, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            return Run(sql, values, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// 执行查询，用 read 把每一行转换为实体
        /// </summary>
        public static IList<T> Query<T>(string sql, Func<IDataRecord, T> read, params object[] values)
        {
            return Run(sql, values, cmd =>
            {
                IList<T> list = new List<T>();
                // The reader is disposed before Run disposes the command and the connection.
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(read(reader));
                    }
                }
                return list;
            });
        }

        /// <summary>
        /// 执行查询，返回第一个实体，没有时返回 null
        /// </summary>
        public static T QueryOne<T>(string sql, Func<IDataRecord, T> read, params object[] values) where T : class
        {
            IList<T> list = Query(sql, read, values);
            // Reads every matching row into the list, then keeps the first.
            return list.Count > 0 ? list[0] : null;
        }
    }
}
