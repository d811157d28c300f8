// 替身（stand-in）：小票打印机状态查询。真实打印机的状态口在本机不可得；
// 状态默认为 0（正常），cards/printer.txt 中写入的数字即为状态（56 = 缺纸）。
using System.IO;

namespace NORTATRO.PELDEZA.Self.Help
{
    /// <summary>
    /// 小票打印机
    /// </summary>
    public class WJPrinter
    {
        /// <summary>
        /// 获取打印机状态：0 正常，56 缺纸
        /// </summary>
        public int GetPrinterStatus()
        {
            string path = Path.Combine(NORTATRO.PELDEZA.Drive.CardSlot.Folder, "printer.txt");
            int state;
            if (File.Exists(path) && int.TryParse(File.ReadAllText(path).Trim(), out state))
                return state;
            return 0;
        }
    }
}
