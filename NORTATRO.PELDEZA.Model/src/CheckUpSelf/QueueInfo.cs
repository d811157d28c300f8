using System.Collections.Generic;

namespace NORTATRO.PELDEZA.Model.CheckUpSelf
{
    /// <summary>
    /// 体检自助：一个科室的排队信息
    /// </summary>
    public class QueueInfo
    {
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 排队人数
        /// </summary>
        public int QueueSum { get; set; }

        /// <summary>
        /// 等候时间
        /// </summary>
        public int WaitTime { get; set; }

        /// <summary>
        /// 检查项目
        /// </summary>
        public List<ItemInfo> itemInfo { get; set; } = new List<ItemInfo>();
    }
}
