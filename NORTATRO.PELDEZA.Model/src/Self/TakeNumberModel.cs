using NORTATRO.PELDEZA.Model.BLL;

namespace NORTATRO.PELDEZA.Model.Self
{
    /// <summary>
    /// 取号服务返回结果
    /// </summary>
    public class TakeNumberModel : Reslut
    {
        /// <summary>
        /// 等候人数
        /// </summary>
        public int QueueSum { get; set; }

        /// <summary>
        /// 取到的号
        /// </summary>
        public Queue queue { get; set; }
    }
}
