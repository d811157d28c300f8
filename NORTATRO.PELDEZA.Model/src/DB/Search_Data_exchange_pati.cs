namespace NORTATRO.PELDEZA.Model.DB
{
    /// <summary>
    /// 按卡号查询到的患者信息
    /// </summary>
    public class Search_Data_exchange_pati
    {
        /// <summary>
        /// 患者ID（卡号）
        /// </summary>
        public string PatiID { get; set; }

        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatiName { get; set; }
    }
}
