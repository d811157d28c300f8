using System.Collections.Generic;

namespace ElectronicHealthCard
{
    /// <summary>
    /// 申请静态码出参
    /// </summary>
    class staticApplyOutdata
    {
        /// <summary>
        /// Success is the string "0", so compare as text, not as a number.
        /// </summary>
        private string Result;//结果 0 成功
        private string Message;//信息
        private string Mac;//数据签名
        private staticApplyData Data;//本人静态码
        /// <summary>
        /// No initializer, so this stays null unless something sets it; check for null before
        /// iterating.
        /// </summary>
        private List<staticApplyData> Family;//家庭成员静态码

        /// <summary>
        /// 结果 0 成功
        /// </summary>
        public string result
        {
            get { return Result; }
            set { Result = value; }
        }

        /// <summary>
        /// 信息
        /// </summary>
        public string message
        {
            get { return Message; }
            set { Message = value; }
        }

        /// <summary>
        /// 数据签名
        /// </summary>
        public string mac
        {
            get { return Mac; }
            set { Mac = value; }
        }

        /// <summary>
        /// 本人静态码
        /// </summary>
        public staticApplyData data
        {
            get { return Data; }
            set { Data = value; }
        }

        /// <summary>
        /// 家庭成员静态码
        /// </summary>
        public List<staticApplyData> family
        {
            get { return Family; }
            set { Family = value; }
        }
    }

    /// <summary>
    /// 验证静态码出参
    /// </summary>
    class staticVerifyOutdata
    {
        /// <summary>
        /// Same rule as in staticApplyOutdata: the string "0" means success.
        /// </summary>
        private string Result;//结果 0 成功
        private string Message;//信息
        private Data Data;//居民与卡信息

        /// <summary>
        /// 结果 0 成功
        /// </summary>
        public string result
        {
            get { return Result; }
            set { Result = value; }
        }

        /// <summary>
        /// 信息
        /// </summary>
        public string message
        {
            get { return Message; }
            set { Message = value; }
        }

        /// <summary>
        /// 居民与卡信息
        /// </summary>
        public Data data
        {
            get { return Data; }
            set { Data = value; }
        }
    }

    /// <summary>
    /// 验证静态码返回的居民与卡信息
    /// </summary>
    class Data
    {
        /// <summary>
        /// 居民信息
        /// </summary>
        public residentInfoModel residentInfoModel { get; set; }

        /// <summary>
        /// 健康卡信息
        /// </summary>
        public entityCardModel entityCardModel { get; set; }
    }

    /// <summary>
    /// 居民信息
    /// </summary>
    class residentInfoModel
    {
        public string name { get; set; }//姓名
        public string gender { get; set; }//性别
        public string nation { get; set; }//民族
        /// <summary>
        /// Kept as text in whatever format the platform returns; not parsed here.
        /// </summary>
        public string birthDate { get; set; }//出生日期
        public string address { get; set; }//地址
        public string phone { get; set; }//电话
    }

    /// <summary>
    /// 健康卡信息
    /// </summary>
    class entityCardModel
    {
        /// <summary>
        /// A string, so leading zeros in the card number are kept.
        /// </summary>
        public string cardNumber { get; set; }//卡号
    }
}
