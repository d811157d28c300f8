/*
 * Shows a borderless, topmost dialog with the given message text and one button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORTATRO.PELDEZA.Self.Client
{
    /// <summary>
    /// 提示信息对话框
    /// </summary>
    public class FrmTipMsg : Form
    {
        public Label txtMsg;
        public Button btnOk;

        public FrmTipMsg(string msg)
        {
            InitializeComponent();
            txtMsg.Text = msg;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtMsg = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // txtMsg
            // 
            this.txtMsg.Dock = DockStyle.Fill;
            this.txtMsg.Font = new Font("微软雅黑", 26F);
            this.txtMsg.ForeColor = Color.Firebrick;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Padding = new Padding(20);
            this.txtMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.MediumAquamarine;
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.Font = new Font("宋体", 28F, FontStyle.Bold);
            this.btnOk.ForeColor = SystemColors.ButtonHighlight;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(700, 80);
            this.btnOk.Text = "确 定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // FrmTipMsg
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(700, 360);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmTipMsg";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
