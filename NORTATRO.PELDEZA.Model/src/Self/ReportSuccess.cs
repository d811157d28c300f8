namespace NORTATRO.PELDEZA.Model.Self
{
    /// <summary>
    /// 报到成功界面显示的信息
    /// </summary>
    public class ReportSuccess
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNo { get; set; }

        /// <summary>
        /// 科室
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 诊室
        /// </summary>
        public string RoomName { get; set; }

        /// <summary>
        /// 医生
        /// </summary>
        public string DoctorName { get; set; }

        /// <summary>
        /// 队列状态
        /// </summary>
        public string QueueState { get; set; }

        /// <summary>
        /// 前面等候人数
        /// </summary>
        public string QueueAheadSum { get; set; }

        /// <summary>
        /// 预计等候时间（分钟）
        /// </summary>
        public string waitTime { get; set; }

        /// <summary>
        /// 检查项目
        /// </summary>
        public string Rsrct { get; set; }

        /// <summary>
        /// 排队方式
        /// </summary>
        public string QueueOrderType { get; set; }
    }
}
