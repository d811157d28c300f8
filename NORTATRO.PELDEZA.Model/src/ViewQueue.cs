namespace NORTATRO.PELDEZA.Model
{
    /// <summary>
    /// 报到小票的特殊打印数据（药品、诊断、治疗次数）
    /// </summary>
    public class ViewQueue
    {
        /// <summary>
        /// 患者ID
        /// </summary>
        public string PATIID { get; set; }

        /// <summary>
        /// 药品名称
        /// </summary>
        public string Drugname { get; set; }

        /// <summary>
        /// 诊断
        /// </summary>
        public string Diagnosis { get; set; }

        /// <summary>
        /// 总次数
        /// </summary>
        public string Totalnumber { get; set; }

        /// <summary>
        /// 已执行次数
        /// </summary>
        public string Executiontimes { get; set; }
    }
}
