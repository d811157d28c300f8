namespace ElectronicHealthCard
{
    /// <summary>
    /// Carries a static QR code string together with the holder's name, with no link between the
    /// two enforced here.
    /// </summary>
    class staticApplyData
    {
        /// <summary>
        /// 静态码信息
        /// </summary>
        private string StaticQrcode;
        /// <summary>
        /// 静态码信息
        /// </summary>
        public string staticQrcode
        {
            // The value is kept exactly as given; no format or length is checked.
            set { StaticQrcode = value; }
            get { return StaticQrcode; }
        }

        /// <summary>
        /// 个人姓名
        /// </summary>
        private string Name;
        /// <summary>
        /// 个人姓名
        /// </summary>
        public string name
        {
            set { Name = value; }
            get { return Name; }
        }
    }
}
