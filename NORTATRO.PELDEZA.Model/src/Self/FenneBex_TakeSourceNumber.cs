namespace NORTATRO.PELDEZA.Model.Self
{
    /// <summary>
    /// 取号源（配置 TakeNumberN：类型,科室,诊室,医生,名称,前缀）
    /// </summary>
    public class FenneBex_TakeSourceNumber
    {
        /// <summary>
        /// 号源类型：1 科室，2 诊室，3 医生
        /// </summary>
        public int SourceType { get; set; }

        /// <summary>
        /// 号源ID（按类型取科室、诊室或医生）
        /// </summary>
        public string SourceID { get; set; }

        /// <summary>
        /// 科室ID
        /// </summary>
        public string DeptID { get; set; }

        /// <summary>
        /// 诊室ID
        /// </summary>
        public string RoomID { get; set; }

        /// <summary>
        /// 医生ID
        /// </summary>
        public string DocorID { get; set; }

        /// <summary>
        /// 号源名称
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        /// 号码前缀
        /// </summary>
        public string SourcePrefix { get; set; }
    }
}
