namespace Util
{
    /// <summary>
    /// 类型转换扩展方法
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 转换为整数，空值或无法转换时返回 0
        /// </summary>
        public static int ToInt(this object value)
        {
            int result;
            if (value == null || !int.TryParse(value.ToString().Trim(), out result))
                return 0;
            return result;
        }

        /// <summary>
        /// 转换为布尔值，"true"/"1" 为真，空值或无法转换时返回 false
        /// </summary>
        public static bool ToBool(this object value)
        {
            if (value == null)
                return false;
            string text = value.ToString().Trim();
            bool result;
            if (bool.TryParse(text, out result))
                return result;
            return text == "1";
        }
    }
}
