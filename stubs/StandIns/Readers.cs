// 替身（stand-in）：各型号读卡器驱动。真实设备与其厂商动态库在本机不可得；
// 每个读卡器读取 cards/ 下自己的文件（见 README），文件内容即卡号（可在第二行写姓名）。
using System.Text;

namespace NORTATRO.PELDEZA.Drive.Dev.sfz_sz
{
    /// <summary>
    /// 身份证读卡器（读 cards/sfz.txt）
    /// </summary>
    public class YinanCardReader
    {
        /// <summary>
        /// 身份证信息
        /// </summary>
        public struct PERSONINFOW
        {
            public string name;
            public string cardId;
        }

        /// <summary>
        /// 读身份证，返回 0 成功，-1 无卡
        /// </summary>
        public int ReadCard(out PERSONINFOW info, out string gaInfo, int port)
        {
            info = new PERSONINFOW();
            gaInfo = string.Empty;
            string text = CardSlot.Take("sfz.txt");
            if (string.IsNullOrEmpty(text))
                return -1;
            string[] lines = text.Split('\n');
            info.cardId = lines[0].Trim();
            info.name = lines.Length > 1 ? lines[1].Trim() : string.Empty;
            return 0;
        }
    }
}

namespace NORTATRO.PELDEZA.Drive.Dev.sbk1
{
    /// <summary>
    /// 社保卡读卡器（读 cards/sbk.txt）
    /// </summary>
    public class sbkReader
    {
        /// <summary>
        /// 读社保卡号，无卡返回空串
        /// </summary>
        public string ReadCard()
        {
            string text = CardSlot.Take("sbk.txt");
            return text == null ? string.Empty : text.Split('\n')[0].Trim();
        }
    }
}

namespace NORTATRO.PELDEZA.Drive.MELBELIO
{
    /// <summary>
    /// 医保卡读卡器（读 cards/ybk.txt），应答以 | 分隔，第 4 段为卡号
    /// </summary>
    public class Mwic_32_Dev
    {
        /// <summary>
        /// 读医保卡信息，无卡返回空串
        /// </summary>
        public string ReadCardInfo()
        {
            string text = CardSlot.Take("ybk.txt");
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            string[] lines = text.Split('\n');
            string name = lines.Length > 1 ? lines[1].Trim() : string.Empty;
            return "0|MWIC|" + name + "|" + lines[0].Trim();
        }
    }
}

namespace NORTATRO.PELDEZA.Drive.DC_SSSE32
{
    /// <summary>
    /// 德卡社保卡读卡器（读 cards/dc.txt），人员信息为 &lt;1001&gt;&lt;卡号&gt;…&lt;/卡号&gt;&lt;/1001&gt;
    /// </summary>
    public static class DC_SSSE32_Dev
    {
        /// <summary>
        /// 读卡，成功返回 true
        /// </summary>
        public static bool ReadCardInfo(StringBuilder personInfo, StringBuilder cardInfo, StringBuilder statusInfo, string mode)
        {
            string text = CardSlot.Take("dc.txt");
            if (string.IsNullOrEmpty(text))
            {
                statusInfo.Append("无卡");
                return false;
            }
            string card = System.Security.SecurityElement.Escape(text.Split('\n')[0].Trim());
            personInfo.Append("<1001><卡号>" + card + "</卡号></1001>");
            cardInfo.Append(card);
            return true;
        }
    }
}

namespace NORTATRO.PELDEZA.Drive.BaseIntf
{
    /// <summary>
    /// 读卡结果
    /// </summary>
    public class ReaderModel
    {
        /// <summary>
        /// 1 成功，-1 无卡
        /// </summary>
        public int ResultCode { get; set; }

        /// <summary>
        /// 卡号/证件号
        /// </summary>
        public string IDCardNo { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// v8.1 读卡模块接口
    /// </summary>
    public interface IReadCard
    {
        int Init(ref string msg, string param);
        ReaderModel ReadCard(string param);
        int Destory(ref string msg, string param);
    }

    /// <summary>
    /// v8.1 读卡模块：按型号名创建读卡器，读 cards/型号名.txt
    /// </summary>
    public class ReaderBase : IReadCard
    {
        private readonly string modelName;

        private ReaderBase(string modelName)
        {
            this.modelName = modelName;
        }

        /// <summary>
        /// 创建读卡器，型号名为空时不创建
        /// </summary>
        public static void CreateReader(ref IReadCard reader, string modelName)
        {
            reader = string.IsNullOrWhiteSpace(modelName) ? null : new ReaderBase(modelName.Trim());
        }

        public int Init(ref string msg, string param)
        {
            msg = string.Empty;
            return 0;
        }

        /// <summary>
        /// 读卡；参数非空时（如健康码文本）直接作为卡号
        /// </summary>
        public ReaderModel ReadCard(string param)
        {
            string text = string.IsNullOrEmpty(param) ? CardSlot.Take(modelName + ".txt") : param;
            if (string.IsNullOrEmpty(text))
                return new ReaderModel { ResultCode = -1 };
            string[] lines = text.Split('\n');
            return new ReaderModel
            {
                ResultCode = 1,
                IDCardNo = lines[0].Trim(),
                Name = lines.Length > 1 ? lines[1].Trim() : string.Empty
            };
        }

        public int Destory(ref string msg, string param)
        {
            msg = string.Empty;
            return 0;
        }
    }
}
