/*
 * Shows a message box that hides itself. Each time it becomes visible, a 3-second timer restarts,
 * and when it fires the form hides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORTATRO.PELDEZA.Self.Client
{
    /// <summary>
    /// “打印中”提示窗口：显示后数秒自动隐藏；同一实例会被再次显示，所以只隐藏不关闭
    /// </summary>
    public class FrmShowMsg : Form
    {
        public Label txtMsg;
        private Timer hideTimer = new Timer();

        public FrmShowMsg(string msg)
        {
            InitializeComponent();
            // A null or empty msg falls back to the default printing text.
            txtMsg.Text = string.IsNullOrEmpty(msg) ? "正在打印，请稍候..." : msg;
            hideTimer.Interval = 3000;
            // The timer is stopped before hiding so it fires once per showing.
            hideTimer.Tick += (o, e) =>
            {
                hideTimer.Stop();
                this.Hide();
            };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            //每次显示都重新计时
            hideTimer.Stop();
            // When the form becomes hidden, the timer stays stopped, so a hide triggered early is
            // not followed by a stale tick.
            if (this.Visible)
                hideTimer.Start();
        }

        /// <summary>
        /// The timer is created in a field initializer and is not in a components container, so it
        /// is disposed explicitly here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                hideTimer.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtMsg = new Label();
            this.SuspendLayout();
            // 
            // txtMsg
            // 
            this.txtMsg.Dock = DockStyle.Fill;
            this.txtMsg.Font = new Font("微软雅黑", 28F, FontStyle.Bold);
            this.txtMsg.ForeColor = Color.SteelBlue;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmShowMsg
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 200);
            this.Controls.Add(this.txtMsg);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmShowMsg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印中";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
