namespace NORTATRO.PELDEZA.Model.Self
{
    /// <summary>
    /// 自助机列表中的一行队列信息
    /// </summary>
    public class QueueRow
    {
        /// <summary>
        /// 队列记录
        /// </summary>
        public Queue queue { get; set; } = new Queue();

        /// <summary>
        /// 排队序号（含本人）
        /// </summary>
        public int QueueSum { get; set; }

        /// <summary>
        /// 状态文本
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 按钮文本
        /// </summary>
        public string BtnState { get; set; }
    }
}
