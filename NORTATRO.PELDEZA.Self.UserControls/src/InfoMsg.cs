using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Model.Self;

namespace NORTATRO.PELDEZA.Self.UserControls
{
    /// <summary>
    /// 患者信息栏（姓名、卡号），显示在队列列表上方
    /// </summary>
    public class InfoMsg : UserControl
    {
        #region 控件
        public Label txtName;
        public Label txtCardNo;
        #endregion

        #region 变量
        private string msgName = "姓名 : {0}";
        private string msgCardNo = "卡号 : {0}";
        #endregion

        public InfoMsg(QueueInfo info)
        {
            InitializeComponent();
            txtName.Text = string.Format(msgName, info == null ? "" : info.Name);
            txtCardNo.Text = string.Format(msgCardNo, info == null ? "" : info.CardNo);
        }

        private void InitializeComponent()
        {
            this.txtName = new Label();
            this.txtCardNo = new Label();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.BackColor = Color.SteelBlue;
            this.txtName.Dock = DockStyle.Left;
            this.txtName.Font = new Font("微软雅黑", 24F);
            this.txtName.ForeColor = Color.White;
            this.txtName.Name = "txtName";
            this.txtName.Padding = new Padding(20, 0, 0, 0);
            this.txtName.Size = new Size(400, 100);
            this.txtName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCardNo
            // 
            this.txtCardNo.BackColor = Color.SteelBlue;
            this.txtCardNo.Dock = DockStyle.Fill;
            this.txtCardNo.Font = new Font("微软雅黑", 24F);
            this.txtCardNo.ForeColor = Color.White;
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // InfoMsg
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.txtCardNo);
            this.Controls.Add(this.txtName);
            this.Name = "InfoMsg";
            this.Size = new Size(1000, 100);
            this.ResumeLayout(false);
        }
    }
}
