namespace NORTATRO.PELDEZA.Model.CheckUpSelf
{
    /// <summary>
    /// 体检自助：检查项目
    /// </summary>
    public class ItemInfo
    {
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName { get; set; }
    }
}
