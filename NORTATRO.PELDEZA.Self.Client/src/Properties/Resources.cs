/*
 * Exposes embedded images as properties. Each property read loads the manifest resource again and
 * returns a new Bitmap.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace NORTATRO.PELDEZA.Self.Properties
{
    /// <summary>
    /// 界面图片资源（嵌入的 Resources/*.png，目前为空白占位图）
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// 取号按钮背景
        /// </summary>
        internal static Bitmap 按钮 { get { return Load("按钮.png"); } }

        /// <summary>
        /// 取号机底图
        /// </summary>
        internal static Bitmap 取号机底图 { get { return Load("取号机底图.png"); } }

        /// <summary>
        /// 主界面背景
        /// </summary>
        internal static Bitmap 主界面 { get { return Load("主界面.png"); } }

        /// <summary>
        /// The outer Bitmap copy keeps the returned image usable after the stream is disposed; a
        /// GDI+ bitmap built straight from a stream needs that stream kept open. The name must
        /// match the manifest resource name exactly.
        /// </summary>
        private static Bitmap Load(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
                return new Bitmap(new Bitmap(stream));
        }
    }
}
