// 替代实现（replacement）：System.Data.OracleClient 中被调用的成员。HIS 的 Oracle 数据库在本机不可得，
// 给定的 SQL 原样在 SQLite（Mono.Data.Sqlite）上执行，并注册 Oracle 的 decode 函数。
// 连接串 “Data Source=文件” 中的相对路径以程序目录为准；文件不存在时由同目录的 his-seed.sql（stubs/）建立。
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OracleClient
{
    /// <summary>
    /// 数据库连接
    /// </summary>
    public class OracleConnection : IDisposable
    {
        internal SqliteConnection Inner;

        static OracleConnection()
        {
            SqliteFunction.RegisterFunction(typeof(DecodeFunction));
        }

        /// <summary>
        /// The library's constructor only stores the connection string; this one already rewrites a
        /// relative path and can build the database, or throw, before Open is called.
        /// </summary>
        public OracleConnection(string connectionString)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(connectionString);
            if (!Path.IsPathRooted(builder.DataSource))
                builder.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, builder.DataSource);
            Inner = new SqliteConnection(builder.ConnectionString);
            if (!File.Exists(builder.DataSource))
                CreateFromSeed(builder.DataSource);
        }

        /// <summary>
        /// 数据库不存在时用同目录的 his-seed.sql 建立
        /// </summary>
        private void CreateFromSeed(string file)
        {
            string seed = Path.Combine(Path.GetDirectoryName(file), "his-seed.sql");
            if (!File.Exists(seed))
                throw new InvalidOperationException("HIS 数据库不存在: " + file);
            Inner.Open();
            using (SqliteCommand cmd = Inner.CreateCommand())
            {
                cmd.CommandText = File.ReadAllText(seed);
                cmd.ExecuteNonQuery();
            }
            Inner.Close();
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    /// <summary>
    /// 命令参数集合
    /// </summary>
    public class OracleParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public void AddWithValue(string name, object value)
        {
            Items.Add(new KeyValuePair<string, object>(name.TrimStart(':'), value));
        }

        public void Clear()
        {
            Items.Clear();
        }
    }

    /// <summary>
    /// 数据库命令
    /// </summary>
    public class OracleCommand
    {
        public OracleConnection Connection { get; set; }

        public string CommandText { get; set; }

        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        /// <summary>
        /// 执行并返回首行首列，无结果返回 null
        /// </summary>
        public object ExecuteOracleScalar()
        {
            using (SqliteCommand cmd = Connection.Inner.CreateCommand())
            {
                cmd.CommandText = CommandText;
                foreach (KeyValuePair<string, object> p in Parameters.Items)
                    cmd.Parameters.Add(new SqliteParameter(":" + p.Key, p.Value));
                // Returns SQLite's own .NET values, where the library returns Oracle types such as
                // OracleString or OracleNumber.
                object value = cmd.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }
    }

    /// <summary>
    /// Oracle 的 decode(值, 比较1, 结果1, ..., 默认)
    /// </summary>
    [SqliteFunction(Name = "decode", Arguments = -1, FuncType = FunctionType.Scalar)]
    public class DecodeFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            int i = 1;
            for (; i + 1 < args.Length; i += 2)
            {
                // Compares the text forms of the values, where Oracle converts the value and each
                // search value to the type of the first search value.
                if (Equals(Convert.ToString(args[0]), Convert.ToString(args[i])))
                    return args[i + 1];
            }
            return i < args.Length ? args[i] : null;
        }
    }
}
