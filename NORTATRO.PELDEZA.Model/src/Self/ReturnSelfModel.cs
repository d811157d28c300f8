using System.Collections.Generic;
using NORTATRO.PELDEZA.Model.BLL;

namespace NORTATRO.PELDEZA.Model.Self
{
    /// <summary>
    /// 自助报到服务返回结果
    /// </summary>
    public class ReturnSelfModel : Reslut
    {
        /// <summary>
        /// 排队序号
        /// </summary>
        public int QueueSum { get; set; }

        /// <summary>
        /// 患者的队列列表
        /// </summary>
        public List<QueueRow> Rows { get; set; } = new List<QueueRow>();

        /// <summary>
        /// 患者信息
        /// </summary>
        public QueueInfo Info { get; set; }
    }
}
