// 替身（stand-in）：读卡器设备共用的“卡槽”。
// 真实设备不在本机，读卡器替身只在自助机目录 cards/ 下有对应文件时才“有卡”，读卡即取走（删除）该文件。
using System;
using System.IO;
using System.Text;

namespace NORTATRO.PELDEZA.Drive
{
    /// <summary>
    /// 卡槽：cards/ 目录下的文件代表插入的卡
    /// </summary>
    public static class CardSlot
    {
        /// <summary>
        /// 卡文件所在目录
        /// </summary>
        public static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cards"); }
        }

        /// <summary>
        /// 取出一张卡：返回文件内容（去首尾空白）并删除文件，无卡返回 null
        /// </summary>
        public static string Take(string fileName)
        {
            string path = Path.Combine(Folder, fileName);
            if (!File.Exists(path))
                return null;
            string text;
            try
            {
                text = File.ReadAllText(path, Encoding.UTF8).Trim();
                File.Delete(path);
            }
            catch (IOException)
            {
                return null;
            }
            return text;
        }
    }
}
