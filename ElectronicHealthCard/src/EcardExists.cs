namespace ElectronicHealthCard
{
    /// <summary>
    /// Request body for asking whether a resident already holds a card, keyed by the certificate
    /// type and number. Every field is a plain string with no checks, so nothing here rejects null,
    /// empty or badly formatted values; callers must fill each one before sending.
    /// </summary>
    class EcardExists
    {
        /// <summary>
        /// 机构代码
        /// </summary>
        private string InstitutionID;
        /// <summary>
        /// 机构代码
        /// </summary>
        public string institutionID
        {
            set { InstitutionID = value; }
            get { return InstitutionID; }
        }

        /// <summary>
        ///安装时分配的测试环境终端编号
        /// </summary>
        private string TerminalID;
        /// <summary>
        /// 安装时分配的测试环境终端编号
        /// </summary>
        public string terminalID
        {
            set { TerminalID = value; }
            get { return TerminalID; }
        }

        /// <summary>
        ///请求时间
        /// </summary>
        private string Time;
        /// <summary>
        /// 请求时间
        /// </summary>
        public string time
        {
            set { Time = value; }
            get { return Time; }
        }

        /// <summary>
        ///证件类型（身份证传【01】）
        /// </summary>
        private string CertType;
        /// <summary>
        /// 证件类型（身份证传【01】）
        /// </summary>
        public string certType
        {
            // The existing comment fixes 01 for an identity card; this setter stores any value
            // unchanged, so the code must be supplied by the caller.
            set { CertType = value; }
            get { return CertType; }
        }

        /// <summary>
        ///证件号
        /// </summary>
        private string CertID;
        /// <summary>
        /// 证件号
        /// </summary>
        public string certID
        {
            set { CertID = value; }
            get { return CertID; }
        }

        /// <summary>
        ///测试环境终端密钥
        /// </summary>
        private string TerminalSecret;
        /// <summary>
        /// 测试环境终端密钥
        /// </summary>
        public string terminalSecret
        {
            // The terminal secret sits beside the request data, so any code that serializes this
            // whole object also writes the secret out.
            set { TerminalSecret = value; }
            get { return TerminalSecret; }
        }

        /// <summary>
        ///APIVerify-API签名
        /// </summary>
        private aPIVerify APIVerify;

        /// <summary>
        ///APIVerify-API签名
        /// </summary>
        public aPIVerify aPIVerify
        {
            // Holds the separate API signature object; it stays null until the caller sets one.
            set { APIVerify = value; }
            get { return APIVerify; }
        }

        /// <summary>
        ///Mac-数据签名
        /// </summary>
        private string Mac;
        /// <summary>
        /// Mac-数据签名
        /// </summary>
        public string mac
        {
            // The data signature is only stored here, never computed, so set it after the other
            // fields reach their final values.
            set { Mac = value; }
            get { return Mac; }
        }
    }
}
