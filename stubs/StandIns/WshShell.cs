// 替身（stand-in）：Windows 外壳快捷方式 COM（IWshRuntimeLibrary），本机没有 COM。
// 保存时写一个记录目标路径的文本快捷方式文件。
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// 快捷方式
    /// </summary>
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    /// <summary>
    /// 外壳对象
    /// </summary>
    public class WshShell
    {
        public object CreateShortcut(string path)
        {
            return new Shortcut(path);
        }

        private class Shortcut : IWshShortcut
        {
            private readonly string path;

            public Shortcut(string path)
            {
                this.path = path;
            }

            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }
            public int WindowStyle { get; set; }
            public string Description { get; set; }
            public string IconLocation { get; set; }

            public void Save()
            {
                // WSH saves a binary shell link; this writes text with only the target and working
                // folder, and drops WindowStyle, Description and IconLocation.
                File.WriteAllText(path, "[InternetShortcut]\nURL=file://" + TargetPath + "\nWorkingDirectory=" + WorkingDirectory + "\n", Encoding.UTF8);
            }
        }
    }
}
