/*
 * Builds two WinForms row controls for a queue display. TableRow shows one QueueRow: department,
 * doctor or room and item depending on the order type, queue count, appointment time, state, and a
 * coloured clickable label whose text comes from the row's BtnState. Clicking that label raises
 * OkBtnClick with an OtherBtnChange chosen from the same text, plus the stored row. TableRow1
 * shows a QueueInfo with one ItemRow per item stacked in its middle panel, sets its own height
 * from the item count, and tints its labels when the colour value is odd.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NORTATRO.PELDEZA.Model.Self;

namespace NORTATRO.PELDEZA.Self.UserControls
{
    public class TableRow : UserControl
    {
        #region 控件
        private Panel panel1;
        public Label txtDepartment;
        private Panel panel2;
        private Panel panel3;
        public Label btn;
        private Label txtState;
        private Label txtDoctor;
        private Label txtDate;
        private Label txtQueueSum;
        private Panel panel4;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label txtRsrct;
        #endregion

        #region 变量
        private string msgDoctor = "医生 : {0}";
        private string msgQueueSum = "排队人数 : {0}";
        private string msgDate = "预约/挂号时间 : {0}";
        private string msgState = "状态 : {0}";

        /// <summary>
        /// The constructor replaces this with the row it is given, and this is the object handed
        /// back to OkBtnClick subscribers.
        /// </summary>
        private QueueRow queueRow = new QueueRow();
        #endregion

        #region 事件

        public delegate void OkBtn(OtherBtnChange input, QueueRow row);

        public enum OtherBtnChange
        {
            Report,
            Revisit,
            Reunion,
            Details
        }

        /// <summary>
        /// Stays null until something subscribes, so btn_Click checks it before invoking.
        /// </summary>
        public event OkBtn OkBtnClick = null;
        #endregion

        private IContainer components = null;

        /// <summary>
        /// SetInfo reads only its parameter, so it does not matter that queueRow is assigned after
        /// it.
        /// </summary>
        public TableRow(QueueRow row)
        {
            InitializeComponent();

            SetInfo(row);
            queueRow = row;
        }


        /// <summary>
        /// 设置信息
        /// </summary>
        /// <param name="row"></param>
        private void SetInfo(QueueRow row)
        {
            txtDepartment.Text = row.queue.DepartmentName;

            //A - 根据医生名字
            if (row.queue.QueueOrderType == "A")
            {
                txtDoctor.Text = string.Format(msgDoctor, row.queue.DoctorName);
            }
            else
            {
                // Any QueueOrderType other than "A", null included, shows the room and RsrctypeID.
                // txtRsrct starts hidden in InitializeComponent, so only this branch makes it
                // visible.
                txtDoctor.Text = string.Format("诊室 : {0}", row.queue.RoomName);
                txtRsrct.Text = string.Format("项目 : {0}", row.queue.RsrctypeID);
                txtRsrct.Visible = true;
            }

            txtQueueSum.Text = string.Format(msgQueueSum, row.QueueSum.ToString());
            txtDate.Text = string.Format(msgDate, row.queue.AppointmentTime);
            txtState.Text = string.Format(msgState, row.State);

            SetBtn(row.BtnState);
        }

        /// <summary>
        /// 设置按钮
        /// </summary>
        /// <param name="btnState"></param>
        private void SetBtn(string btnState)
        {
            // btn_Click switches on this same text, so the four strings here must match those
            // there. An unknown string still shows as text but leaves the designer colour
            // MediumAquamarine, and clicking it raises nothing.
            btn.Text = btnState;

            switch (btnState)
            {
                case "点击报到":
                    btn.BackColor = Color.MediumAquamarine;
                    break;
                case "详情":
                    btn.BackColor = Color.LightSeaGreen;
                    break;
                case "重新报到":
                    btn.BackColor = Color.Gold;
                    break;
                case "复诊":
                    btn.BackColor = Color.LightCoral;
                    break;
            }
        }


        /// <summary>
        /// 按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, EventArgs e)
        {
            if (OkBtnClick != null)
            {
                // Maps 点击报到 to Report, 详情 to Details, 重新报到 to Reunion and 复诊 to Revisit. Any other
                // text falls through silently.
                switch (btn.Text)
                {
                    //点击报到
                    case "点击报到":
                        OkBtnClick(OtherBtnChange.Report, queueRow);
                        break;

                    case "详情":
                        OkBtnClick(OtherBtnChange.Details, queueRow);
                        break;

                    case "重新报到":
                        OkBtnClick(OtherBtnChange.Reunion, queueRow);
                        break;

                    case "复诊":
                        OkBtnClick(OtherBtnChange.Revisit, queueRow);
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is docked left at 300 px wide and holds the department name. panel2 is a 5 px
        /// spacer and panel3 fills the middle with the info labels. panel4 is docked right at 194
        /// px and holds btn, and flowLayoutPanel1 is a 5 px spacer.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.txtDepartment = new Label();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.txtDate = new Label();
            this.txtQueueSum = new Label();
            this.txtDoctor = new Label();
            this.txtState = new Label();
            this.btn = new Label();
            this.panel4 = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.txtRsrct = new Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.txtDepartment);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(300, 86);
            this.panel1.TabIndex = 0;
            // 
            // txtDepartment
            // 
            this.txtDepartment.BackColor = Color.SteelBlue;
            this.txtDepartment.Dock = DockStyle.Fill;
            this.txtDepartment.Font = new Font("黑体", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtDepartment.ForeColor = Color.LightYellow;
            this.txtDepartment.Location = new Point(0, 0);
            this.txtDepartment.Margin = new Padding(2, 0, 2, 0);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Padding = new Padding(10, 0, 0, 0);
            this.txtDepartment.Size = new Size(300, 86);
            this.txtDepartment.TabIndex = 356;
            this.txtDepartment.Tag = "0";
            this.txtDepartment.Text = "耳鼻喉科";
            this.txtDepartment.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(300, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(5, 86);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.SteelBlue;
            this.panel3.Controls.Add(this.txtRsrct);
            this.panel3.Controls.Add(this.txtDate);
            this.panel3.Controls.Add(this.txtQueueSum);
            this.panel3.Controls.Add(this.txtDoctor);
            this.panel3.Controls.Add(this.txtState);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(305, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(855, 86);
            this.panel3.TabIndex = 2;
            // 
            // txtDate
            // 
            this.txtDate.AutoSize = true;
            this.txtDate.Font = new Font("黑体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtDate.ForeColor = Color.LightYellow;
            this.txtDate.Location = new Point(199, 48);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new Size(238, 24);
            this.txtDate.TabIndex = 359;
            this.txtDate.Text = "预约/挂号时间 : {0}";
            // 
            // txtQueueSum
            // 
            this.txtQueueSum.AutoSize = true;
            this.txtQueueSum.Font = new Font("黑体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtQueueSum.ForeColor = Color.LightYellow;
            this.txtQueueSum.Location = new Point(199, 14);
            this.txtQueueSum.Name = "txtQueueSum";
            this.txtQueueSum.Size = new Size(178, 24);
            this.txtQueueSum.TabIndex = 358;
            this.txtQueueSum.Text = "排队人数 : {0}";
            // 
            // txtDoctor
            // 
            this.txtDoctor.AutoSize = true;
            this.txtDoctor.Font = new Font("黑体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtDoctor.ForeColor = Color.LightYellow;
            this.txtDoctor.Location = new Point(6, 48);
            this.txtDoctor.Name = "txtDoctor";
            this.txtDoctor.Size = new Size(130, 24);
            this.txtDoctor.TabIndex = 357;
            this.txtDoctor.Text = "医生 : {0}";
            // 
            // txtState
            // 
            this.txtState.AutoSize = true;
            this.txtState.Font = new Font("黑体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtState.ForeColor = Color.LightYellow;
            this.txtState.Location = new Point(6, 14);
            this.txtState.Name = "txtState";
            this.txtState.Size = new Size(130, 24);
            this.txtState.TabIndex = 356;
            this.txtState.Text = "状态 : {0}";
            // 
            // btn
            // 
            this.btn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn.BackColor = Color.MediumAquamarine;
            this.btn.Font = new Font("黑体", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn.ForeColor = Color.White;
            this.btn.Location = new Point(21, 14);
            this.btn.Margin = new Padding(2, 0, 2, 0);
            this.btn.Name = "btn";
            this.btn.Size = new Size(152, 58);
            this.btn.TabIndex = 355;
            this.btn.Tag = "0";
            this.btn.Text = "报到";
            this.btn.TextAlign = ContentAlignment.MiddleCenter;
            this.btn.Click += new EventHandler(this.btn_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.SteelBlue;
            this.panel4.Controls.Add(this.btn);
            this.panel4.Dock = DockStyle.Right;
            this.panel4.Location = new Point(966, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(194, 86);
            this.panel4.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = DockStyle.Right;
            this.flowLayoutPanel1.Location = new Point(961, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(5, 86);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // txtRsrct
            // 
            this.txtRsrct.AutoSize = true;
            this.txtRsrct.Font = new Font("黑体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtRsrct.ForeColor = Color.Red;
            this.txtRsrct.Location = new Point(375, 14);
            this.txtRsrct.Name = "txtRsrct";
            this.txtRsrct.Size = new Size(130, 24);
            this.txtRsrct.TabIndex = 360;
            this.txtRsrct.Text = "项目 : {0}";
            this.txtRsrct.Visible = false;
            // 
            // TableRow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "TableRow";
            this.Size = new Size(1160, 86);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }



    public class TableRow1 : UserControl
    {
        private Panel panel1;
        public Label txtDepartment;
        private Panel panel2;
        private Panel panel3;
        public Label txtQueueSum;
        private Panel panel4;
        public Label txtState;
        public Label txtWaitTime;
        private Panel panel8;
        private IContainer components = null;

        /// <summary>
        /// Only the parity of color is used here. The same value is also passed to each ItemRow.
        /// </summary>
        public TableRow1(NORTATRO.PELDEZA.Model.CheckUpSelf.QueueInfo queueInfo, int color)
        {
            InitializeComponent();
            // Each item takes 60 px, with a 10 px gap between items. For example, 3 items give 180
            // + 20 = 200.
            this.Height = 60 * queueInfo.itemInfo.Count + 10 * (queueInfo.itemInfo.Count - 1);
            this.txtDepartment.Text = queueInfo.DepName;
            this.txtState.Text = queueInfo.State;
            this.txtQueueSum.Text = queueInfo.QueueSum.ToString();
            this.txtWaitTime.Text = queueInfo.WaitTime.ToString();
            // Clears panel8 before adding one ItemRow per item.
            this.panel8.Controls.Clear();
            for (int i = 0; i < queueInfo.itemInfo.Count; i++)
            {
                ItemRow item = new ItemRow(queueInfo.itemInfo[i], color);
                // The 70 px step is the same 60 + 10 per item used for Height, so the last item
                // ends exactly at the bottom.
                item.Location = new Point(0, i * 70);
                this.panel8.Controls.Add(item);
            }
            // Odd values switch the four labels to LightSeaGreen; even values keep the designer's
            // SteelBlue.
            if (color % 2 == 1)
            {
                this.txtDepartment.BackColor = Color.LightSeaGreen;
                this.txtState.BackColor = Color.LightSeaGreen;
                this.txtQueueSum.BackColor = Color.LightSeaGreen;
                this.txtWaitTime.BackColor = Color.LightSeaGreen;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel8 is added first, so it sits last in z-order and is docked after the left and right
        /// panels. Because it uses DockStyle.Fill, it takes whatever width they leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.txtDepartment = new Label();
            this.panel2 = new Panel();
            this.txtWaitTime = new Label();
            this.panel3 = new Panel();
            this.txtQueueSum = new Label();
            this.panel4 = new Panel();
            this.txtState = new Label();
            this.panel8 = new Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.txtDepartment);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 0, 5, 0);
            this.panel1.Size = new Size(256, 60);
            this.panel1.TabIndex = 0;
            // 
            // txtDepartment
            // 
            this.txtDepartment.BackColor = Color.SteelBlue;
            this.txtDepartment.Dock = DockStyle.Fill;
            this.txtDepartment.Font = new Font("微软雅黑", 20.25F);
            this.txtDepartment.ForeColor = Color.White;
            this.txtDepartment.Location = new Point(0, 0);
            this.txtDepartment.Margin = new Padding(2, 0, 2, 0);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new Size(251, 60);
            this.txtDepartment.TabIndex = 356;
            this.txtDepartment.Tag = "0";
            this.txtDepartment.Text = "耳鼻喉科";
            this.txtDepartment.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.txtWaitTime);
            this.panel2.Dock = DockStyle.Right;
            this.panel2.Location = new Point(1115, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(5, 0, 0, 0);
            this.panel2.Size = new Size(165, 60);
            this.panel2.TabIndex = 1;
            // 
            // txtWaitTime
            // 
            this.txtWaitTime.BackColor = Color.SteelBlue;
            this.txtWaitTime.Dock = DockStyle.Fill;
            this.txtWaitTime.Font = new Font("微软雅黑", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtWaitTime.ForeColor = Color.White;
            this.txtWaitTime.Location = new Point(5, 0);
            this.txtWaitTime.Margin = new Padding(2, 0, 2, 0);
            this.txtWaitTime.Name = "txtWaitTime";
            this.txtWaitTime.Size = new Size(160, 60);
            this.txtWaitTime.TabIndex = 356;
            this.txtWaitTime.Tag = "0";
            this.txtWaitTime.Text = "60";
            this.txtWaitTime.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.Transparent;
            this.panel3.Controls.Add(this.txtQueueSum);
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(933, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(5, 0, 5, 0);
            this.panel3.Size = new Size(182, 60);
            this.panel3.TabIndex = 2;
            // 
            // txtQueueSum
            // 
            this.txtQueueSum.BackColor = Color.SteelBlue;
            this.txtQueueSum.Dock = DockStyle.Fill;
            this.txtQueueSum.Font = new Font("微软雅黑", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtQueueSum.ForeColor = Color.White;
            this.txtQueueSum.Location = new Point(5, 0);
            this.txtQueueSum.Margin = new Padding(2, 0, 2, 0);
            this.txtQueueSum.Name = "txtQueueSum";
            this.txtQueueSum.Size = new Size(172, 60);
            this.txtQueueSum.TabIndex = 356;
            this.txtQueueSum.Tag = "0";
            this.txtQueueSum.Text = "30";
            this.txtQueueSum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.Transparent;
            this.panel4.Controls.Add(this.txtState);
            this.panel4.Dock = DockStyle.Right;
            this.panel4.Location = new Point(753, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(5, 0, 5, 0);
            this.panel4.Size = new Size(180, 60);
            this.panel4.TabIndex = 3;
            // 
            // txtState
            // 
            this.txtState.BackColor = Color.SteelBlue;
            this.txtState.Dock = DockStyle.Fill;
            this.txtState.Font = new Font("微软雅黑", 20.25F);
            this.txtState.ForeColor = Color.White;
            this.txtState.Location = new Point(5, 0);
            this.txtState.Margin = new Padding(2, 0, 2, 0);
            this.txtState.Name = "txtState";
            this.txtState.Size = new Size(170, 60);
            this.txtState.TabIndex = 356;
            this.txtState.Tag = "0";
            this.txtState.Text = "未检(排队中)";
            this.txtState.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel8
            // 
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new Point(256, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(497, 60);
            this.panel8.TabIndex = 7;
            // 
            // TableRow1
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ActiveCaption;
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "TableRow1";
            this.Size = new Size(1280, 60);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
