using KanChang.Loger;

namespace NORTATRO.PELDEZA.Client.Common
{
    /// <summary>
    /// 客户端日志
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// 调试日志（写入 Debug 日志）
        /// </summary>
        public static void Debug(string text)
        {
            LogFactory.GetLogger("Debug").Debug(text);
        }

        /// <summary>
        /// 错误日志（写入 Error 日志）
        /// </summary>
        public static void Error(string text)
        {
            LogFactory.GetLogger("Error").Error(text);
        }
    }
}
