using System;
using System.Drawing;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.Self.UserControls;

namespace NORTATRO.PELDEZA.Self.Client.TakeNumber
{
    /// <summary>
    /// 读卡取号：显示患者姓名和配置的号源按钮（TakeNumberN），点击为该患者取号并打印小票
    /// </summary>
    public class FrmTakeNumberMessge : Form
    {
        #region 变量
        private SelfBFL selfBfl = new SelfBFL();
        /// <summary>
        /// 患者ID（卡号）
        /// </summary>
        public string PatiId;
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatiName;
        #endregion

        #region 控件
        public Label txtName;
        public FlowLayoutPanel panelButtons;
        public Label txtMsg;
        public Button btnReturn;
        #endregion

        public FrmTakeNumberMessge(string patiId, string patiName)
        {
            InitializeComponent();
            PatiId = patiId;
            PatiName = patiName;
            txtName.Text = string.Format("{0}（{1}），请选择取号科室", patiName, patiId);
            CreateButton();
        }

        /// <summary>
        /// 按配置 TakeNumberN（类型,科室,诊室,医生,名称,前缀）创建号源按钮
        /// </summary>
        private void CreateButton()
        {
            // A null ButtonCount gives 0, so no buttons are created.
            int all_count = Util.GlobalVariables.Self.ButtonCount.GetValueOrDefault();
            for (int i = 1; i <= all_count; i++)
            {
                // Keys are numbered from 1. Blank entries are skipped, so button names can have
                // gaps.
                string takeNumber = Util.GlobalVariables.Self.GetTakeNumberValue(i);
                if (string.IsNullOrEmpty(takeNumber))
                    continue;
                // Needs at least six comma-separated fields: fewer throws
                // IndexOutOfRangeException, and a non-numeric first field throws FormatException,
                // both during construction.
                string[] temp = takeNumber.Split(',');
                FenneBex_TakeSourceNumber source = new FenneBex_TakeSourceNumber
                {
                    SourceType = Convert.ToInt32(temp[0]),
                    DeptID = temp[1],
                    RoomID = temp[2],
                    DocorID = temp[3],
                    SourceName = temp[4],
                    SourcePrefix = temp[5]
                };

                RoundedButton btn = new RoundedButton();
                btn.IsRoundCorner = true;
                btn.RoundRadius = 20;
                btn.Size = new Size(420, 100);
                btn.Margin = new Padding(20);
                btn.BackColor = Color.SteelBlue;
                btn.ForeColor = Color.White;
                btn.FlatStyle = FlatStyle.Flat;
                btn.Font = new Font("微软雅黑", 24F);
                btn.Name = "buttons" + i;
                btn.Text = source.SourceName;
                // The source is carried on Tag and read back by buttons_Click.
                btn.Tag = source;
                btn.Click += new EventHandler(buttons_Click);
                panelButtons.Controls.Add(btn);
            }
        }

        /// <summary>
        /// 为该患者取号并打印
        /// </summary>
        private void buttons_Click(object sender, EventArgs e)
        {
            FenneBex_TakeSourceNumber source = (FenneBex_TakeSourceNumber)((Button)sender).Tag;
            Param param = new Param
            {
                DepartmentID = source.DeptID,
                TakeTypeName = source.SourcePrefix,
                queue = new Queue { PatiInfoID = PatiId, PatiInfoName = PatiName, Note = "" }
            };
            // Type 2 queues by room and type 3 by doctor. Any other type leaves DoctorID and
            // RoomID unset.
            if (source.SourceType == 2)
            {
                param.DoctorID = "";
                param.RoomID = source.RoomID;
            }
            else if (source.SourceType == 3)
            {
                param.DoctorID = source.DocorID;
                param.RoomID = "";
            }
            // Runs on the UI thread, so the screen can stall for up to the 10 s request timeout.
            TakeNumberModel result = selfBfl.TakeDepNumber4Clinic(param);
            // On a failed call the model carries only Msg, so result.queue is read only on
            // success.
            if (result.IsSuccess)
            {
                FrmTakeNumberClinicVerticalScreen2.Print(Util.GlobalVariables.Self.RptFileName, Util.GlobalVariables.Self.HospitalName, result.queue.PrintQueueNO, result.queue.PatiInfoName,
                    result.queue.DepartmentName, result.queue.RoomName, result.queue.DoctorName, result.QueueSum.ToString(), Util.GlobalVariables.Self.Printendtitle);
                txtMsg.Text = string.Format("取号成功：{0}  {1}，等候人数 {2}", source.SourceName, result.queue.PrintQueueNO, result.QueueSum);
            }
            else
            {
                txtMsg.Text = result.Msg;
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtName = new Label();
            this.panelButtons = new FlowLayoutPanel();
            this.txtMsg = new Label();
            this.btnReturn = new Button();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Dock = DockStyle.Top;
            this.txtName.Font = new Font("微软雅黑", 26F, FontStyle.Bold);
            this.txtName.ForeColor = Color.SteelBlue;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(1000, 110);
            this.txtName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelButtons
            // 
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Padding = new Padding(40, 10, 40, 10);
            // 
            // txtMsg
            // 
            this.txtMsg.Dock = DockStyle.Bottom;
            this.txtMsg.Font = new Font("微软雅黑", 22F);
            this.txtMsg.ForeColor = Color.Firebrick;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new Size(1000, 90);
            this.txtMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = Color.MediumAquamarine;
            this.btnReturn.Dock = DockStyle.Bottom;
            this.btnReturn.Font = new Font("宋体", 30F, FontStyle.Bold);
            this.btnReturn.ForeColor = SystemColors.ButtonHighlight;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(1000, 90);
            this.btnReturn.Text = "返 回";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // FrmTakeNumberMessge
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 760);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmTakeNumberMessge";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "取号";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
