using System.Configuration;

namespace Util
{
    /// <summary>
    /// 配置文件读取
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// 获取 appSettings 中的配置值，没有该键时返回 null
        /// </summary>
        /// <param name="key">键名</param>
        public static string GetValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
