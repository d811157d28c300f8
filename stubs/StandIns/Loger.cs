// 替代实现（replacement）：KanChang.Loger 日志库（外部库，包源中没有）。
// 每个日志名按天写一个文件：程序目录/Log/名称/yyyyMMdd.log。
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace KanChang.Loger
{
    /// <summary>
    /// 日志工厂
    /// </summary>
    public static class LogFactory
    {
        private static readonly Dictionary<string, Logger> loggers = new Dictionary<string, Logger>();

        /// <summary>
        /// 按名称获取日志对象
        /// </summary>
        public static Logger GetLogger(string name)
        {
            lock (loggers)
            {
                Logger logger;
                if (!loggers.TryGetValue(name, out logger))
                    loggers[name] = logger = new Logger(name);
                return logger;
            }
        }
    }

    /// <summary>
    /// 日志对象
    /// </summary>
    public class Logger
    {
        private readonly string name;

        public Logger(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 当前日志文件路径
        /// </summary>
        public string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", name, DateTime.Now.ToString("yyyyMMdd") + ".log"); }
        }

        public void Debug(string text) { Write("DEBUG", text); }

        public void Error(string text) { Write("ERROR", text); }

        private void Write(string level, string text)
        {
            try
            {
                lock (this)
                {
                    string path = FilePath;
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + text + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
