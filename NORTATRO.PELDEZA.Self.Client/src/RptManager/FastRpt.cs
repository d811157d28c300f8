/*
 * Prints a text receipt from a template file. Print resolves the file, fills the placeholders,
 * splits the text into lines and sends them to a PrintDocument. The PrintPage handler passes those
 * lines to DrawTicket, which draws the first line larger as a title. Print returns 0 or -1, and
 * the reason for a failure comes back through msg.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace NORTATRO.PELDEZA.RptManager
{
    /// <summary>
    /// 小票打印：读取报表模板，把 [键] 换成参数值（没有传入的键为空），用 PrintDocument 打印
    /// </summary>
    public class FastRpt
    {
        /// <summary>
        /// 打印报表，成功返回 0，失败返回 -1 并在 msg 中给出原因
        /// </summary>
        /// <param name="reportFile">模板文件（相对程序目录）</param>
        /// <param name="parameters">参数</param>
        /// <param name="printerName">打印机名称，为空时用默认打印机</param>
        /// <param name="msg">失败原因</param>
        public int Print(string reportFile, Dictionary<string, string> parameters, string printerName, ref string msg)
        {
            try
            {
                // A null reportFile becomes an empty path, and backslashes are turned into the
                // platform separator.
                string path = (reportFile ?? "").Replace('\\', Path.DirectorySeparatorChar);
                // A relative path is resolved against the program's base directory, not the
                // current working directory.
                if (!Path.IsPathRooted(path))
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                if (!File.Exists(path))
                {
                    msg = "报表模板不存在：" + reportFile;
                    return -1;
                }
                StringBuilder text = new StringBuilder(File.ReadAllText(path, Encoding.UTF8));
                // Values are substituted first, for any key text. The regex that follows then
                // clears only leftover brackets made purely of ASCII letters, so it also clears
                // such brackets inside inserted values, and brackets with digits or other
                // characters stay visible.
                foreach (KeyValuePair<string, string> p in parameters)
                    text.Replace("[" + p.Key + "]", p.Value ?? "");
                //调用方没有传入的参数显示为空
                string filled = Regex.Replace(text.ToString(), @"\[[A-Za-z]+\]", "");
                // Carriage returns are removed and trailing newlines are trimmed, so "A\r\nB\r\n"
                // becomes ["A","B"] with no blank last line.
                string[] lines = filled.Replace("\r", "").TrimEnd('\n').Split('\n');

                using (PrintDocument doc = new PrintDocument())
                {
                    // An empty printerName keeps the system default printer.
                    if (!string.IsNullOrEmpty(printerName))
                        doc.PrinterSettings.PrinterName = printerName;
                    if (!doc.PrinterSettings.IsValid)
                    {
                        msg = "打印机不可用：" + doc.PrinterSettings.PrinterName;
                        return -1;
                    }
                    doc.DocumentName = Path.GetFileNameWithoutExtension(path);
                    // HasMorePages is never set, so everything is drawn on a single page.
                    doc.PrintPage += (sender, e) => DrawTicket(e.Graphics, e.MarginBounds, lines);
                    doc.Print();
                }
                // On success, msg is reset to empty.
                msg = string.Empty;
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, whether from file reading or the print spooler, is reported
                // through msg rather than thrown.
                msg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 绘制小票：首行为标题（加大加粗），其余逐行输出
        /// </summary>
        private static void DrawTicket(Graphics g, Rectangle bounds, string[] lines)
        {
            using (Font title = new Font("宋体", 16F, FontStyle.Bold))
            using (Font body = new Font("宋体", 11F))
            {
                float y = bounds.Top;
                for (int i = 0; i < lines.Length; i++)
                {
                    Font font = i == 0 ? title : body;
                    g.DrawString(lines[i], font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, bounds.Height));
                    // Each line advances by its measured height wrapped to the margin width. An
                    // empty line is measured as a space, so it still takes one line of height
                    // rather than 0.
                    y += g.MeasureString(lines[i].Length == 0 ? " " : lines[i], font, bounds.Width).Height;
                }
            }
        }
    }
}
