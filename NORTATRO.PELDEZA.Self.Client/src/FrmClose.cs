/*
 * Shows a small borderless, always-on-top dialog with two buttons. One button ends the whole
 * process and the other only closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORTATRO.PELDEZA.Self.Client
{
    /// <summary>
    /// 关闭程序对话框：一个按钮（文本为 CloseStr）退出程序，另一个返回
    /// </summary>
    public class FrmClose : Form
    {
        public Button btnClose;
        public Button btnReturn;

        public FrmClose()
        {
            InitializeComponent();
            // When the configured CloseStr is null or empty, the button shows the built-in label
            // instead.
            btnClose.Text = string.IsNullOrEmpty(Util.GlobalVariables.Self.CloseStr) ? "关闭程序" : Util.GlobalVariables.Self.CloseStr;
        }

        /// <summary>
        /// 退出程序（读卡线程为前台线程，需结束整个进程）
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process even while foreground threads are still running,
            // which closing the forms alone would not do.
            Environment.Exit(0);
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.btnReturn = new Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.LightCoral;
            this.btnClose.Font = new Font("宋体", 28F, FontStyle.Bold);
            this.btnClose.ForeColor = SystemColors.ButtonHighlight;
            this.btnClose.Location = new Point(40, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(260, 90);
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = Color.MediumAquamarine;
            this.btnReturn.Font = new Font("宋体", 28F, FontStyle.Bold);
            this.btnReturn.ForeColor = SystemColors.ButtonHighlight;
            this.btnReturn.Location = new Point(340, 60);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(260, 90);
            this.btnReturn.Text = "返 回";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // FrmClose
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(640, 210);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmClose";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关闭";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
