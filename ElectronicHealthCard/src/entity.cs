/*
 * Defines the request bodies that ECard fills and serialises with Newtonsoft, for registering a
 * card, resident details, applying for a static code and verifying one. Each class keeps private
 * fields behind public properties. The property names become the JSON keys, so renaming one
 * changes what the platform receives.
 */
namespace ElectronicHealthCard
{
    /// <summary>
    /// 注册健康卡
    /// </summary>
    class ECardRegister
    {
        /// <summary>
        /// Only the public properties below are serialised; these private fields never appear in
        /// the JSON under their own names.
        /// </summary>
        private string InstitutionID;//机构编码
        private string TerminalID;//机构端号
        /// <summary>
        /// Holds the text from ECard.time(), the same value that is signed in aPIVerify.
        /// </summary>
        private string Time;//机构端服务器时间
        private string CertType;//证件类型
        private string CertID;//证件号码  一定要与姓名对应  拿身份证测试
        private string Name;//姓名
        /// <summary>
        /// Filled by jsonRegisterData from input parts four to eight and sent as a nested object.
        /// </summary>
        private residentInfo ResidentInfo;
        /// <summary>
        /// Masked with asterisks by hideSecret before the request is logged.
        /// </summary>
        private string TerminalSecret;//终端密钥  根据接口获取
        private aPIVerify APIVerify;//动态验证
        /// <summary>
        /// jsonRegisterData sets this to the fixed text 123.
        /// </summary>
        private string Mac;//机构端Mac地址   与医保对接安全  是否使用   MAC地址


        /// <summary>
        /// 机构编码
        /// </summary>
        public string institutionID
        {
            get { return InstitutionID; }
            set { InstitutionID = value; }
        }

        /// <summary>
        /// 机构端号
        /// </summary>
        public string terminalID
        {
            get { return TerminalID; }
            set { TerminalID = value; }
        }
        /// <summary>
        /// 机构端服务器时间
        /// </summary>
        public string time
        {
            get { return Time; }
            set { Time = value; }
        }
        /// <summary>
        /// 证件类型
        /// </summary>
        public string certType
        {
            get { return CertType; }
            set { CertType = value; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string certID
        {
            get { return CertID; }
            set { CertID = value; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string name {
            get { return Name; }
            set{ Name = value; }
        }
        /// <summary>
        /// 附加信息
        /// </summary>
        public residentInfo residentInfo
        {
            get { return ResidentInfo; }
            set { ResidentInfo = value; }
        }
        /// <summary>
        /// 终端密钥
        /// </summary>
        public string terminalSecret
        {
            get { return TerminalSecret; }
            set { TerminalSecret = value; }
        }
        /// <summary>
        /// 动态验证类
        /// </summary>
        public aPIVerify aPIVerify
        {
            get 
            { 
                return APIVerify; 
            }
            set 
            {
                APIVerify = value; 
            }
        }  
        /// <summary>
        /// 机构端Mac地址
        /// </summary>
        public string mac
        {
            get { return Mac; }
            set { Mac = value; }
        }


    }
    /// <summary>
    /// 附加属性
    /// </summary>
    class residentInfo
    {
        /// <summary>
        /// residentId and ResidentInfoList are not filled by jsonRegisterData, so they serialise as
        /// null.
        /// </summary>
        private string ResidentId;//居民Id
        private string Gender;//性别
        private string Nation;//民族
        private string BirthDate;//出生日期
        private string Address;//地址
        private string Phone;//电话
        private string residentInfoList;//固定属性集合

        public string residentId
        {
            get { return ResidentId; }
            set { ResidentId = value; }
        }

        public string gender
        {
            get { return Gender; }
            set { Gender = value; }
        }

        public string nation
        {
            get { return Nation; }
            set { Nation = value; }
        }

        public string birthDate
        {
            get { return BirthDate; }
            set { BirthDate = value; }
        }




        public string address
        {
            get { return Address; }
            set { Address = value; }
        }

        public string phone
        {
            get { return Phone; }
            set { Phone = value; }
        }

        public string ResidentInfoList
        {
            get { return residentInfoList; }
            set { residentInfoList = value; }
        }
    }

    /// <summary>
    /// 申请静态参入参
    /// </summary>
    class EcardApply
    {
        /// <summary>
        /// Same shape as ECardRegister without resident details, with the holder's name under
        /// familyName.
        /// </summary>
        private string InstitutionID;//机构编码
        private string TerminalID;//机构端号
        private string Time;//机构端服务器时间
        private string CertType;//证件类型
        private string CertID;//证件号码  一定要与姓名对应  拿身份证测试
        /// <summary>
        /// Taken from the third input part of QRcodeStaticApply.
        /// </summary>
        private string FamilyName;//姓名
        private string TerminalSecret;//终端密钥  根据接口获取
        private aPIVerify APIVerify;//动态验证
        private string Mac;//机构端Mac地址   与医保对接安全  是否使用


        /// <summary>
        /// 机构编码
        /// </summary>
        public string institutionID
        {
            get { return InstitutionID; }
            set { InstitutionID = value; }
        }

        /// <summary>
        /// 机构端号
        /// </summary>
        public string terminalID
        {
            get { return TerminalID; }
            set { TerminalID = value; }
        }
        /// <summary>
        /// 机构端服务器时间
        /// </summary>
        public string time
        {
            get { return Time; }
            set { Time = value; }
        }
        /// <summary>
        /// 证件类型
        /// </summary>
        public string certType
        {
            get { return CertType; }
            set { CertType = value; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string certID
        {
            get { return CertID; }
            set { CertID = value; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string familyName {
            get { return FamilyName; }
            set { FamilyName = value; }
        }
       
        /// <summary>
        /// 终端密钥
        /// </summary>
        public string terminalSecret
        {
            get { return TerminalSecret; }
            set { TerminalSecret = value; }
        }
        /// <summary>
        /// 动态验证类
        /// </summary>
        public aPIVerify aPIVerify
        {
            get 
            { 
                return APIVerify; 
            }
            set 
            {
                APIVerify = value; 
            }
        }  
        /// <summary>
        /// 机构端Mac地址
        /// </summary>
        public string mac
        {
            get { return Mac; }
            set { Mac = value; }
        }
    }
    /// <summary>
    /// 验证静态码入参
    /// </summary>
    class staticVerify
    {
        /// <summary>
        /// This body has no terminalSecret; QRcodeStaticVerify logs it without masking.
        /// </summary>
        private string InstitutionID;//机构编码
        private string TerminalID;//机构端号
        private string Time;//机构端服务器时间
        /// <summary>
        /// The scanned QR code text, taken from the first input part.
        /// </summary>
        private string Data;//二维码
        private string ChannelCode;//渠道代码
        private string MedStepCode;//就医环节
        private aPIVerify APIVerify;//动态验证
        private string Mac;//机构端Mac地址   与医保对接安全  是否使用
        /// <summary>
        /// Set from getDepart, so it holds the mapped platform code, not the HIS department code.
        /// </summary>
        private string OfficeCode;//科室编码

        /// <summary>
        /// 机构编码
        /// </summary>
        public string institutionID
        {
            get { return InstitutionID; }
            set { InstitutionID = value; }
        }

        /// <summary>
        /// 机构端号
        /// </summary>
        public string terminalID
        {
            get { return TerminalID; }
            set { TerminalID = value; }
        }
        /// <summary>
        /// 机构端服务器时间
        /// </summary>
        public string time
        {
            get { return Time; }
            set { Time = value; }
        }
        /// <summary>
        /// 二维码
        /// </summary>
        public string data
        {
            get { return Data; }
            set { Data = value; }
        }
        /// <summary>
        /// 渠道代码
        /// </summary>
        public string channelCode
        {
            get { return ChannelCode; }
            set { ChannelCode = value; }
        }
        /// <summary>
        /// 就医环节
        /// </summary>
        public string medStepCode
        {
            get 
            { 
                return MedStepCode;
             }
            set
            {
                MedStepCode = value; 
            }
        }
        /// <summary>
        /// 科室编码
        /// </summary>
        public string officeCode
        {
            get
            {
                return OfficeCode;
            }
            set
            {
                OfficeCode = value;
            }
        }

        /// <summary>
        /// 动态验证类
        /// </summary>
        public aPIVerify aPIVerify
        {
            get 
            { 
                return APIVerify; 
            }
            set 
            {
                APIVerify = value; 
            }
        }  
        /// <summary>
        /// 机构端Mac地址
        /// </summary>
        public string mac
        {
            get { return Mac; }
            set { Mac = value; }
        }
    }
}
