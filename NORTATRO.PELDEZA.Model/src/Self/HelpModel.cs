namespace NORTATRO.PELDEZA.Model.Self
{
    /// <summary>
    /// 报到时附带的自助机配置
    /// </summary>
    public class HelpModel
    {
        /// <summary>
        /// 是否开启自助配置
        /// </summary>
        public int? IsOpenSelfConfig { get; set; }
    }
}
