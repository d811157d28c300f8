namespace NORTATRO.PELDEZA.Model.Self
{
    /// <summary>
    /// 患者信息
    /// </summary>
    public class QueueInfo
    {
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNo { get; set; }
    }
}
