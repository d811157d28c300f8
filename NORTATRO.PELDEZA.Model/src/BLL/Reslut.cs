namespace NORTATRO.PELDEZA.Model.BLL
{
    /// <summary>
    /// 服务调用结果
    /// </summary>
    public class Reslut
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Msg { get; set; }
    }
}
