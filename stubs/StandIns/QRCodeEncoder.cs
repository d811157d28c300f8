// 替代实现（replacement）：ThoughtWorks.QRCode 编码器（包源中没有），只含被调用的成员，
// 编码交给包源中的 QRCoder。
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    /// <summary>
    /// 二维码编码器
    /// </summary>
    public class QRCodeEncoder
    {
        /// <summary>
        /// 编码方式
        /// </summary>
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        /// <summary>
        /// 纠错级别
        /// </summary>
        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;

        /// <summary>
        /// 每个模块的像素数
        /// </summary>
        public int QRCodeScale { get; set; } = 4;

        /// <summary>
        /// 版本（0 为自动）
        /// </summary>
        public int QRCodeVersion { get; set; } = 7;

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        /// <summary>
        /// 生成二维码图片（无静区），内容超出所设版本容量时抛出异常
        /// </summary>
        public Bitmap Encode(string content)
        {
            QRCodeGenerator.ECCLevel level = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            // Only BYTE changes anything here, by forcing UTF-8; NUMERIC and ALPHA_NUMERIC let
            // QRCoder pick the mode, where ThoughtWorks encodes in the mode that is set.
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level, QRCodeEncodeMode == ENCODE_MODE.BYTE, false,
                QRCodeGenerator.EciMode.Default, QRCodeVersion > 0 ? QRCodeVersion : -1))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(QRCodeScale, Color.Black, Color.White, false);
            }
        }
    }
}
