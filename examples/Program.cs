using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElectronicHealthCard;
using NORTATRO.PELDEZA.Model.CheckUpSelf;
using NORTATRO.PELDEZA.Self.UserControls;

namespace Examples
{
    /// <summary>
    /// 示例：mono Examples.exe ecard [证件号] [姓名] —— 依次调用 ECard 的各项操作；
    /// mono Examples.exe tablerow1 —— 显示一个含三个项目的 TableRow1 窗口
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "tablerow1")
            {
                ShowTableRow1();
                return 0;
            }
            string certId = args.Length > 1 ? args[1] : "110101199001011234";
            string name = args.Length > 2 ? args[2] : "张三";
            ECard card = new ECard();
            string outData = "";

            Print("注册 Ecardregister", card.Ecardregister("01|" + certId + "|" + name + "|1|01|19900101|北京市东城区|13800000000", ref outData), outData);
            Print("是否存在 ECardExists", card.ECardExists("01|" + certId, ref outData), outData);
            Print("申请静态码 QRcodeStaticApply", card.QRcodeStaticApply("01|" + certId + "|" + name, ref outData), outData);
            string qrcode = outData.Split('|').Length > 1 ? outData.Split('|')[1] : "";
            Print("验证静态码 QRcodeStaticVerify", card.QRcodeStaticVerify(qrcode + "|01|010102|D01", ref outData), outData);

            Image image = card.createEwmImage(qrcode);
            image.Save("qrcode.png", System.Drawing.Imaging.ImageFormat.Png);
            Console.WriteLine("二维码图片 qrcode.png：" + image.Width + "x" + image.Height);
            Console.WriteLine("getCardNo(\"x:HC0001\") = " + card.getCardNo("x:HC0001"));
            Console.WriteLine("getSecret() = " + card.getSecret());
            return 0;
        }

        private static void Print(string title, int code, string outData)
        {
            Console.WriteLine(title + " => " + code + " : " + outData);
        }

        /// <summary>
        /// 显示含三个检查项目的 TableRow1
        /// </summary>
        private static void ShowTableRow1()
        {
            QueueInfo info = new QueueInfo { DepName = "放射科", State = "未检(排队中)", QueueSum = 4, WaitTime = 20 };
            info.itemInfo = new List<ItemInfo>
            {
                new ItemInfo { ItemName = "胸部正位片" },
                new ItemInfo { ItemName = "腰椎侧位片" },
                new ItemInfo { ItemName = "膝关节正侧位" }
            };
            Form form = new Form { Text = "TableRow1", ClientSize = new Size(1300, 240), BackColor = Color.White };
            TableRow1 row = new TableRow1(info, 1) { Location = new Point(10, 10) };
            form.Controls.Add(row);
            Application.Run(form);
        }
    }
}
