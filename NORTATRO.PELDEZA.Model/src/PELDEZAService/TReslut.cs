using System.Collections.Generic;
using NORTATRO.PELDEZA.Model.BLL;

namespace NORTATRO.PELDEZA.Model.PELDEZAService
{
    /// <summary>
    /// 带数据列表的服务调用结果
    /// </summary>
    public class TReslut<T> : Reslut
    {
        /// <summary>
        /// 数据列表
        /// </summary>
        public List<T> TList { get; set; } = new List<T>();
    }
}
