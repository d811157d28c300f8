// 替身（stand-in）：KMY350X 密码键盘。真实串口设备在本机不可得；
// 打开端口后，按键从 cards/keypad.txt 读取（每行一个两位十六进制键码，读一个删一个）。
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace NORTATRO.PELDEZA.Drive.KMY350X
{
    /// <summary>
    /// 键码
    /// </summary>
    public enum KeyCode : byte
    {
        Num0 = 0x30, Num1 = 0x31, Num2 = 0x32, Num3 = 0x33, Num4 = 0x34,
        Num5 = 0x35, Num6 = 0x36, Num7 = 0x37, Num8 = 0x38, Num9 = 0x39,
        Clear = 0x08, Del = 0x2E, Enter = 0x0D, Up = 0x21, Down = 0x22, Esc = 0x1B
    }

    /// <summary>
    /// 密码键盘
    /// </summary>
    public static class KMY350X_Dev
    {
        private static readonly object sync = new object();

        /// <summary>
        /// 端口是否打开
        /// </summary>
        public static bool PortStatus { get; private set; }

        /// <summary>
        /// 打开端口
        /// </summary>
        public static int OpenPort(int port, int baud)
        {
            PortStatus = true;
            return 0;
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public static int ClosePort()
        {
            PortStatus = false;
            return 0;
        }

        /// <summary>
        /// 键盘控制（开/关明文输入），替身只记录端口状态
        /// </summary>
        public static int KeyboardControl(int mode)
        {
            return PortStatus ? 0 : -1;
        }

        /// <summary>
        /// 取一个按键，有键返回 0 并写入两位十六进制键码
        /// </summary>
        public static int ScoutKeyPress(StringBuilder key)
        {
            lock (sync)
            {
                string path = Path.Combine(CardSlot.Folder, "keypad.txt");
                List<string> keys = File.Exists(path)
                    ? File.ReadAllLines(path).Select(k => k.Trim()).Where(k => k.Length > 0).ToList()
                    : new List<string>();
                if (keys.Count == 0)
                {
                    Thread.Sleep(100);
                    return -1;
                }
                key.Append(keys[0]);
                keys.RemoveAt(0);
                if (keys.Count == 0)
                    File.Delete(path);
                else
                    File.WriteAllLines(path, keys);
                return 0;
            }
        }
    }
}
