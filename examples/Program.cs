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
    /// mono Examples.exe tablerow1 —— 显示一个含三个项目的 TableRow1 窗口；
    /// mono Examples.exe transconvert —— 用 Util.TransConvert 把一个对象转换为另一类型并打印结果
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
            if (args.Length > 0 && args[0] == "transconvert")
            {
                ShowTransConvert();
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
        /// 转换一条报到记录：同名同类型的属性照抄，不同类的 Patient 逐个属性转换，类型不同的 QueueSum 不转换
        /// </summary>
        private static void ShowTransConvert()
        {
            CheckInRecord record = new CheckInRecord
            {
                DepartmentName = "内科",
                QueueSum = 3,
                Patient = new NORTATRO.PELDEZA.Model.Self.QueueInfo { Name = "李四", CardNo = "1002" }
            };
            CheckInView view = Util.TransConvert<CheckInRecord, CheckInView>.Trans(record);
            Console.WriteLine("DepartmentName = " + view.DepartmentName);
            Console.WriteLine("Patient.Name = " + view.Patient.Name + ", Patient.CardNo = " + view.Patient.CardNo);
            Console.WriteLine("QueueSum = " + (view.QueueSum ?? "(null：int 与 string 类型不同，未转换)"));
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

    /// <summary>
    /// 报到记录（TransConvert 示例的源类型）
    /// </summary>
    public class CheckInRecord
    {
        public string DepartmentName { get; set; }
        public int QueueSum { get; set; }
        public NORTATRO.PELDEZA.Model.Self.QueueInfo Patient { get; set; }
    }

    /// <summary>
    /// 报到结果（TransConvert 示例的目标类型：QueueSum 类型不同，Patient 为另一个类）
    /// </summary>
    public class CheckInView
    {
        public string DepartmentName { get; set; }
        public string QueueSum { get; set; }
        public NORTATRO.PELDEZA.Model.Self.ReportSuccess Patient { get; set; }
    }
}
