namespace NORTATRO.PELDEZA.Model
{
    /// <summary>
    /// 排队队列记录
    /// </summary>
    public class Queue
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 患者卡号
        /// </summary>
        public string PatiInfoID { get; set; }

        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatiInfoName { get; set; }

        /// <summary>
        /// 科室ID
        /// </summary>
        public string DepartmentID { get; set; }

        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 诊室ID
        /// </summary>
        public string RoomID { get; set; }

        /// <summary>
        /// 诊室名称
        /// </summary>
        public string RoomName { get; set; }

        /// <summary>
        /// 医生ID
        /// </summary>
        public string DoctorID { get; set; }

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string DoctorName { get; set; }

        /// <summary>
        /// 状态：0 未报到，1 排队中，2 过号，5 就诊中，6 诊结，7 离开
        /// </summary>
        public int StateID { get; set; }

        /// <summary>
        /// 排队方式：A 按医生，其他按诊室
        /// </summary>
        public string QueueOrderType { get; set; }

        /// <summary>
        /// 检查项目
        /// </summary>
        public string RsrctypeID { get; set; }

        /// <summary>
        /// 预约/挂号时间
        /// </summary>
        public string AppointmentTime { get; set; }

        /// <summary>
        /// 打印的排队号
        /// </summary>
        public string PrintQueueNO { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Note { get; set; }
    }
}
