namespace NORTATRO.PELDEZA.Model
{
    /// <summary>
    /// 自助机调用排队服务的查询/取号参数
    /// </summary>
    public class Param
    {
        /// <summary>
        /// 科室ID（"All" 表示全部科室）
        /// </summary>
        public string DepartmentID { get; set; }

        /// <summary>
        /// 第二科室ID（合并取号）
        /// </summary>
        public string DepartmentID2 { get; set; }

        /// <summary>
        /// 第三科室ID（合并取号）
        /// </summary>
        public string DepartmentID3 { get; set; }

        /// <summary>
        /// 诊室ID
        /// </summary>
        public string RoomID { get; set; }

        /// <summary>
        /// 医生ID
        /// </summary>
        public string DoctorID { get; set; }

        /// <summary>
        /// 患者卡号
        /// </summary>
        public string PatiInfoID { get; set; }

        /// <summary>
        /// 取号类型（号码前缀）
        /// </summary>
        public string TakeTypeName { get; set; }

        /// <summary>
        /// 取号时带上的队列信息（患者等）
        /// </summary>
        public Queue queue { get; set; }
    }
}
