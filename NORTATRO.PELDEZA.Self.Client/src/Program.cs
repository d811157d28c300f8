/*
 * Starts the kiosk client on an STA UI thread and picks the main form from the RunClient setting.
 */
using System;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Self.Client.NewVertialScreen;
using NORTATRO.PELDEZA.Self.Client.TakeNumber;
using NORTATRO.PELDEZA.Self.Client.VerticalScreen;

namespace NORTATRO.PELDEZA.Self.Client
{
    /// <summary>
    /// 程序入口
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 按配置 RunClient 选择主界面：1 报到（默认），2 新版报到，3 取号，4 读卡取号
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Application.Run ends when the chosen form closes.
            Application.Run(CreateMainForm(Util.GlobalVariables.Self.RunClient));
        }

        /// <summary>
        /// 创建主界面
        /// </summary>
        public static Form CreateMainForm(int? runClient)
        {
            // A null or unrecognized RunClient value, including 1, falls to the default check-in
            // screen.
            switch (runClient)
            {
                case 2: return new FrmRepMainVerScreen_New();
                case 3: return new FrmTakeNumberClinicVerticalScreen2();
                case 4: return new FrmTakeNumberByReadCard();
                default: return new FrmReportMainVerticalScreen();
            }
        }
    }
}
