namespace ElectronicHealthCard
{
    /// <summary>
    /// API签名验证
    /// </summary>
    class aPIVerify
    {
        private string Appid;//应用ID
        private string Nonce_Str;//随机字符串
        /// <summary>
        /// The sign covers appid, time and nonce_Str in that order, so changing any of the three
        /// after signing makes the sign stop matching.
        /// </summary>
        private string Sign;//签名
        /// <summary>
        /// Held as text and passed on unchanged; no time format is checked here.
        /// </summary>
        private string Time;//签名时间

        /// <summary>
        /// 应用ID
        /// </summary>
        public string appid
        {
            get { return Appid; }
            set { Appid = value; }
        }

        /// <summary>
        /// 随机字符串
        /// </summary>
        public string nonce_Str
        {
            get { return Nonce_Str; }
            set { Nonce_Str = value; }
        }

        /// <summary>
        /// 签名 Base64(HMACSHA1(appid&amp;time&amp;nonce_Str))
        /// </summary>
        public string sign
        {
            get { return Sign; }
            set { Sign = value; }
        }

        /// <summary>
        /// 签名时间
        /// </summary>
        public string time
        {
            get { return Time; }
            set { Time = value; }
        }
    }

    /// <summary>
    /// 平台服务器时间
    /// </summary>
    class curTime
    {
        /// <summary>
        /// Server time is kept as text; nothing here parses it.
        /// </summary>
        private string Data;//服务器时间

        /// <summary>
        /// 服务器时间
        /// </summary>
        public string data
        {
            get { return Data; }
            set { Data = value; }
        }
    }

    /// <summary>
    /// 儿童信息（注册儿童健康卡）
    /// </summary>
    class registerChildModel
    {
    }
}
