namespace NORTATRO.PELDEZA.Client.BFL
{
    /// <summary>
    /// 自助机配置业务（界面加载时创建）
    /// </summary>
    public class ConfigsBFL
    {
        /// <summary>
        /// 是否为自助机
        /// </summary>
        public bool IsSelf { get; private set; }

        public ConfigsBFL(bool isSelf)
        {
            IsSelf = isSelf;
        }
    }

    /// <summary>
    /// 登录业务（界面加载时创建）
    /// </summary>
    public class LoginBFL
    {
    }
}
