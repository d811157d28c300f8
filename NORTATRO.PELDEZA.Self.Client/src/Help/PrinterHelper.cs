/*
 * Checks the receipt printer before check-in and turns the result into the usual ReturnSelfModel
 * success flag and message.
 */
using NORTATRO.PELDEZA.Model.Self;

namespace NORTATRO.PELDEZA.Self.Help
{
    /// <summary>
    /// 打印机状态检查
    /// </summary>
    public class PrinterHelper
    {
        /// <summary>
        /// 开启 IsCheckPrintState 时检查小票打印机，缺纸（56）时返回失败
        /// </summary>
        public ReturnSelfModel getPrintState()
        {
            // Because of the short-circuit, the printer status is only queried when
            // IsCheckPrintState is on. Only status 56 fails; every other code passes.
            if (Util.GlobalVariables.Self.IsCheckPrintState && new WJPrinter().GetPrinterStatus() == 56)
            {
                return new ReturnSelfModel { IsSuccess = false, Msg = "打印机无纸,请联系管理员添加纸后报到" };
            }
            return new ReturnSelfModel { IsSuccess = true };
        }
    }
}
