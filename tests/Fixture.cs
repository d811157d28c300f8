/*
 * Builds the shared test environment once for the "kiosk" collection. It starts an in-process
 * server on port 18651 loaded from seed.json, recreates the SQLite HIS database with its url entry
 * pointing at that server, and creates the cards folder used for printer status. Static helpers
 * let tests change the database, app settings and printer status, and reach private fields,
 * methods and Click through reflection.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 共用环境：进程内启动替身服务器（端口 18651，与 App.config 一致），建立测试用 HIS 数据库
    /// </summary>
    public class KioskFixture : IDisposable
    {
        public const int Port = 18651;
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public StubServer.Server Server;

        public KioskFixture()
        {
            Server = new StubServer.Server(Port, Path.Combine(Dir, "seed.json"));
            Server.Start();
            // his.db is deleted and a connection is opened and closed on it before Sql runs
            // against the same file; Sql then updates com_dictionary, so that table must exist in
            // his.db by that point.
            File.Delete(Path.Combine(Dir, "his.db"));
            new System.Data.OracleClient.OracleConnection("Data Source=his.db").Close();
            // Points the url dictionary entry at the local server on Port, so client code that
            // reads the entry reaches it.
            Sql("update com_dictionary set name = :value where code = 'url'", "http://127.0.0.1:" + Port);
            Directory.CreateDirectory(Path.Combine(Dir, "cards"));
        }

        public void Dispose()
        {
            Server.Stop();
        }

        /// <summary>
        /// 重启替身服务器，恢复种子数据
        /// </summary>
        public void Reset()
        {
            // The old server is stopped before a new one starts on the same port; a new instance
            // built from seed.json is what discards data that earlier tests changed.
            Server.Stop();
            Server = new StubServer.Server(Port, Path.Combine(Dir, "seed.json"));
            Server.Start();
        }

        /// <summary>
        /// 设置小票打印机状态（替身读 cards/printer.txt），null 为正常
        /// </summary>
        public static void PrinterStatus(int? status)
        {
            string path = Path.Combine(Dir, "cards", "printer.txt");
            if (status.HasValue)
                File.WriteAllText(path, status.Value.ToString());
            else
                File.Delete(path);
        }

        /// <summary>
        /// 直接修改测试 HIS 数据库
        /// </summary>
        public static void Sql(string sql, string value = null)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(Dir, "his.db")))
            {
                con.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, con))
                {
                    // The ":value" parameter is added on every call, even when the SQL has no
                    // placeholder or value is null.
                    cmd.Parameters.Add(new SqliteParameter(":value", value));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 临时修改 appSettings：Mono 每次读取都由缓存的配置重新生成集合，所以改缓存的配置对象
        /// </summary>
        public static void Setting(string key, string value)
        {
            // Both private field names are looked up by reflection, so they must match the
            // runtime's members; otherwise GetField returns null and the next step throws.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            // Removing first makes Add replace an existing key instead of keeping the old entry.
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
        }

        /// <summary>
        /// 调用私有方法
        /// </summary>
        public static object Invoke(object target, string method, params object[] args)
        {
            // Searches only the runtime type itself and its public members, so a private method
            // declared on a base class is not found.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// 读取私有字段
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            // As with Invoke, a private field declared on a base class is not found, and the cast
            // to T must match the field's actual type.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// 点击控件（触发 Click 事件）
        /// </summary>
        public static void Click(Control control)
        {
            // Invokes the protected Control.OnClick, so Click handlers run without the control
            // being shown or receiving a mouse event.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
    }

    /// <summary>
    /// Ties the "kiosk" collection name to one KioskFixture instance, created before the first test
    /// in the collection and disposed after the last.
    /// </summary>
    [CollectionDefinition("kiosk")]
    public class KioskCollection : ICollectionFixture<KioskFixture>
    {
    }
}
