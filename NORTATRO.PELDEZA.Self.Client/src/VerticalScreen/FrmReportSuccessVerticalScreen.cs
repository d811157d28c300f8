using System;
using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Model.Self;

namespace NORTATRO.PELDEZA.Self.Client.VerticalScreen
{
    /// <summary>
    /// 报到成功/详情界面：显示报到结果，倒计时（ColseTime2 秒）或点击按钮关闭
    /// </summary>
    public class FrmReportSuccessVerticalScreen : Form
    {
        #region 变量
        /// <summary>
        /// 用户卡号
        /// </summary>
        public string CardNo = string.Empty;
        /// <summary>
        /// 报到结果
        /// </summary>
        public ReportSuccess rs = new ReportSuccess();
        /// <summary>
        /// 打开本界面的队列列表界面
        /// </summary>
        public Form frm;
        public Timer CloseTimer = new Timer();
        /// <summary>
        /// Read once when the form is created; 0 or less turns the countdown off.
        /// </summary>
        public int CloseTime = Util.Extensions.ToInt(Util.GlobalVariables.Self.ColseTime2);
        #endregion

        #region 控件
        public Label txtMsg;
        public Label txtInfo;
        public Button btnOk;
        #endregion

        public FrmReportSuccessVerticalScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 组合显示的文本
        /// </summary>
        private string GetInfoText()
        {
            // Falls back to the CardNo field when the result has no card number.
            string text = "姓名：" + rs.Name + Environment.NewLine
                + "卡号：" + (string.IsNullOrEmpty(rs.CardNo) ? CardNo : rs.CardNo) + Environment.NewLine
                + "科室：" + rs.DepartmentName + Environment.NewLine
                + "诊室：" + rs.RoomName + Environment.NewLine
                + "医生：" + rs.DoctorName + Environment.NewLine
                + "状态：" + rs.QueueState + Environment.NewLine
                + "前面等候人数：" + rs.QueueAheadSum + Environment.NewLine
                + "预计等候时间：" + rs.waitTime + " 分钟";
            //非按医生排队时显示检查项目
            if (rs.QueueOrderType != "A")
                text += Environment.NewLine + "项目：" + rs.Rsrct;
            return text;
        }

        private void FrmReportSuccessVerticalScreen_Load(object sender, EventArgs e)
        {
            txtMsg.Text = rs.Msg;
            txtInfo.Text = GetInfoText();
            if (CloseTime > 0)
            {
                // Ticks every second. Starting from 10, the button reads "确 定(9s)" after the first
                // tick.
                CloseTimer.Interval = 1000;
                // Attached in Load, which runs once per instance, so the handler is never added
                // twice.
                CloseTimer.Tick += (o, ee) =>
                {
                    CloseTime--;
                    btnOk.Text = string.Format("确 定({0}s)", CloseTime);
                    // At zero this takes the same path as a click, and that path stops the timer
                    // first, so the close runs once.
                    if (CloseTime <= 0)
                        btnOk_Click(btnOk, EventArgs.Empty);
                };
                CloseTimer.Start();
            }
        }

        /// <summary>
        /// 关闭；开启 SingleRecordBackMainForm 时同时关闭队列列表，回到主界面
        /// （列表已模态显示时关闭它以结束其 ShowDialog，尚未显示时释放它，主界面据 IsDisposed 不再显示）
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Stopped first so a pending tick cannot re-enter while the form is closing.
            CloseTimer.Stop();
            if (Util.GlobalVariables.Self.SingleRecordBackMainForm && frm != null && !frm.IsDisposed)
            {
                //本界面关闭、列表回到自己的模态循环后再关闭列表
                if (frm.Modal)
                    frm.BeginInvoke(new MethodInvoker(frm.Close));
                else
                    frm.Dispose();
            }
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is created in code rather than by the designer, so it is disposed here.
            if (disposing)
                CloseTimer.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtMsg = new Label();
            this.txtInfo = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // txtMsg
            // 
            this.txtMsg.Dock = DockStyle.Top;
            this.txtMsg.Font = new Font("黑体", 36F, FontStyle.Bold);
            this.txtMsg.ForeColor = Color.LightSeaGreen;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new Size(900, 110);
            this.txtMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtInfo
            // 
            this.txtInfo.Dock = DockStyle.Fill;
            this.txtInfo.Font = new Font("微软雅黑", 22F);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Padding = new Padding(60, 10, 20, 10);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.MediumAquamarine;
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.Font = new Font("宋体", 30F, FontStyle.Bold);
            this.btnOk.ForeColor = SystemColors.ButtonHighlight;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(900, 90);
            this.btnOk.Text = "确 定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // FrmReportSuccessVerticalScreen
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 700);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtMsg);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmReportSuccessVerticalScreen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "报到成功";
            this.TopMost = true;
            this.Load += new EventHandler(this.FrmReportSuccessVerticalScreen_Load);
            this.ResumeLayout(false);
        }
    }
}
