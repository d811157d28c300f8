namespace ElectronicHealthCard
{
    /// <summary>
    /// Request body for registering a child under a parent's identity. The parent appears twice, as
    /// flat certificate fields and inside residentInfo, and nothing here keeps the two in step;
    /// callers must fill both consistently.
    /// </summary>
    class registerChild
    {
        /// <summary>
        ///机构代码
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
        ///父项证件类型
        /// </summary>
        private string CertType;
        /// <summary>
        /// 父项证件类型
        /// </summary>
        public string certType
        {
            // Certificate type of the parent, not the child; child details belong in the child
            // property.
            set { CertType = value; }
            get { return CertType; }
        }

        /// <summary>
        ///父项证件号
        /// </summary>
        private string CertID;
        /// <summary>
        /// 父项证件号
        /// </summary>
        public string certID
        {
            set { CertID = value; }
            get { return CertID; }
        }

        /// <summary>
        ///父项姓名
        /// </summary>
        private string Name;
        /// <summary>
        /// 父项姓名
        /// </summary>
        public string name
        {
            set { Name = value; }
            get { return Name; }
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
            // The terminal secret is a member of the request object, so serializing the whole
            // object includes it.
            set { TerminalSecret = value; }
            get { return TerminalSecret; }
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
            // The data signature is only stored, never computed, so set it after all other fields,
            // including the nested objects, are final.
            set { Mac = value; }
            get { return Mac; }
        }

        /// <summary>
        ///ResidentInfo-父项居民信息
        /// </summary>
        private residentInfo ResidentInfo;

        /// <summary>
        ///ResidentInfo-父项居民信息
        /// </summary>
        public residentInfo residentInfo
        {
            // Nested parent resident record; it stays null until assigned.
            set { ResidentInfo = value; }
            get { return ResidentInfo; }
        }

        /// <summary>
        ///Child-孩子信息
        /// </summary>
        private registerChildModel Child;
        /// <summary>
        /// Child-孩子信息
        /// </summary>
        public registerChildModel child
        {
            // Child details live in a separate model, and this property stays null until the
            // caller sets it.
            set { Child = value; }
            get { return Child; }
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
            set { APIVerify = value; }
            get { return APIVerify; }
        }
    }
}
