/*
 * Keeps modal dialogs from hanging a test. A 50 ms WinForms timer scans the open forms, records
 * each new visible modal form in Shown, hands it to the optional callback and then closes it
 * unless close is false. The timer ticks only while the UI thread pumps messages, such as inside
 * ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// 处理被测界面弹出的模态窗口：记录下来，交给回调（之后默认关闭它），避免测试挂起
    /// </summary>
    public class Dialogs : IDisposable
    {
        public readonly List<Form> Shown = new List<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs(Action<Form> onShown = null, bool close = true)
        {
            timer.Tick += (s, e) =>
            {
                // Copying to a list first lets the callback or Close change OpenForms during the
                // loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || Shown.Contains(form))
                        continue;
                    Shown.Add(form);
                    if (onShown != null)
                        onShown(form);
                    if (close && !form.IsDisposed && form.Visible)
                        form.Close();
                }
            };
            timer.Start();
        }

        public T Single<T>() where T : Form
        {
            return Shown.OfType<T>().Single();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
