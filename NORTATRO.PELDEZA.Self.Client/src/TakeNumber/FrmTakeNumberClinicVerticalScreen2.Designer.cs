namespace NORTATRO.PELDEZA.Self.Client.TakeNumber
{
    partial class FrmTakeNumberClinicVerticalScreen2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TimePanel = new System.Windows.Forms.Panel();
            this.WeekDay = new System.Windows.Forms.Label();
            this.Date = new System.Windows.Forms.Label();
            this.Time = new System.Windows.Forms.Label();
            this.txtHbName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtMsg = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PanelLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.table1 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.NoticeTitle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.TimePanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PanelLayout.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.TimePanel);
            this.panel1.Controls.Add(this.txtHbName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1390, 121);
            this.panel1.TabIndex = 0;
            // 
            // TimePanel
            // 
            this.TimePanel.Controls.Add(this.WeekDay);
            this.TimePanel.Controls.Add(this.Date);
            this.TimePanel.Controls.Add(this.Time);
            this.TimePanel.Location = new System.Drawing.Point(946, 0);
            this.TimePanel.Name = "TimePanel";
            this.TimePanel.Size = new System.Drawing.Size(304, 121);
            this.TimePanel.TabIndex = 366;
            // 
            // WeekDay
            // 
            this.WeekDay.AutoSize = true;
            this.WeekDay.BackColor = System.Drawing.Color.Transparent;
            this.WeekDay.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.WeekDay.ForeColor = System.Drawing.Color.LightYellow;
            this.WeekDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.WeekDay.Location = new System.Drawing.Point(166, 12);
            this.WeekDay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.WeekDay.Name = "WeekDay";
            this.WeekDay.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.WeekDay.Size = new System.Drawing.Size(96, 55);
            this.WeekDay.TabIndex = 366;
            this.WeekDay.Tag = "0";
            this.WeekDay.Text = "星期四";
            this.WeekDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Date
            // 
            this.Date.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Date.AutoSize = true;
            this.Date.BackColor = System.Drawing.Color.Transparent;
            this.Date.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.Date.ForeColor = System.Drawing.Color.LightYellow;
            this.Date.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Date.Location = new System.Drawing.Point(151, 54);
            this.Date.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Date.Name = "Date";
            this.Date.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.Date.Size = new System.Drawing.Size(126, 47);
            this.Date.TabIndex = 367;
            this.Date.Tag = "0";
            this.Date.Text = "2023/11/29";
            this.Date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Time
            // 
            this.Time.AutoSize = true;
            this.Time.BackColor = System.Drawing.Color.Transparent;
            this.Time.Font = new System.Drawing.Font("微软雅黑", 38.25F);
            this.Time.ForeColor = System.Drawing.Color.LightYellow;
            this.Time.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Time.Location = new System.Drawing.Point(2, 16);
            this.Time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Time.Name = "Time";
            this.Time.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.Time.Size = new System.Drawing.Size(160, 86);
            this.Time.TabIndex = 365;
            this.Time.Tag = "0";
            this.Time.Text = "15:28";
            this.Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHbName
            // 
            this.txtHbName.AutoSize = true;
            this.txtHbName.BackColor = System.Drawing.Color.Transparent;
            this.txtHbName.Font = new System.Drawing.Font("华文琥珀", 45F);
            this.txtHbName.ForeColor = System.Drawing.Color.LightYellow;
            this.txtHbName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHbName.Location = new System.Drawing.Point(91, 9);
            this.txtHbName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txtHbName.Name = "txtHbName";
            this.txtHbName.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.txtHbName.Size = new System.Drawing.Size(327, 82);
            this.txtHbName.TabIndex = 365;
            this.txtHbName.Tag = "0";
            this.txtHbName.Text = "自动取号机";
            this.txtHbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.label4.Location = new System.Drawing.Point(1360, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 121);
            this.label4.TabIndex = 356;
            this.label4.Tag = "0";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.txtMsg);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 876);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1390, 100);
            this.panel3.TabIndex = 1;
            // 
            // txtMsg
            // 
            this.txtMsg.BackColor = System.Drawing.Color.Transparent;
            this.txtMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsg.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMsg.ForeColor = System.Drawing.Color.LightYellow;
            this.txtMsg.Location = new System.Drawing.Point(0, 0);
            this.txtMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(1390, 100);
            this.txtMsg.TabIndex = 357;
            this.txtMsg.Tag = "0";
            this.txtMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.PanelLayout);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 121);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1390, 755);
            this.panel2.TabIndex = 2;
            // 
            // PanelLayout
            // 
            this.PanelLayout.BackColor = System.Drawing.Color.Transparent;
            this.PanelLayout.ColumnCount = 1;
            this.PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.PanelLayout.Controls.Add(this.panelBottom, 0, 1);
            this.PanelLayout.Controls.Add(this.panelTop, 0, 0);
            this.PanelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelLayout.Location = new System.Drawing.Point(0, 0);
            this.PanelLayout.Name = "PanelLayout";
            this.PanelLayout.RowCount = 2;
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.50515F));
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.49484F));
            this.PanelLayout.Size = new System.Drawing.Size(1390, 755);
            this.PanelLayout.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.table1);
            this.panelBottom.Controls.Add(this.label5);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(3, 255);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1384, 497);
            this.panelBottom.TabIndex = 3;
            // 
            // table1
            // 
            this.table1.AutoSize = true;
            this.table1.ColumnCount = 1;
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Location = new System.Drawing.Point(0, 69);
            this.table1.Margin = new System.Windows.Forms.Padding(2);
            this.table1.Name = "table1";
            this.table1.RowCount = 1;
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table1.Size = new System.Drawing.Size(1384, 428);
            this.table1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.LightYellow;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1384, 69);
            this.label5.TabIndex = 364;
            this.label5.Tag = "0";
            this.label5.Text = "▼";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Transparent;
            this.panelTop.Controls.Add(this.NoticeTitle);
            this.panelTop.Controls.Add(this.label3);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(5);
            this.panelTop.Size = new System.Drawing.Size(1384, 246);
            this.panelTop.TabIndex = 2;
            // 
            // NoticeTitle
            // 
            this.NoticeTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.NoticeTitle.AutoSize = true;
            this.NoticeTitle.BackColor = System.Drawing.Color.Transparent;
            this.NoticeTitle.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NoticeTitle.ForeColor = System.Drawing.Color.LightYellow;
            this.NoticeTitle.Location = new System.Drawing.Point(581, 25);
            this.NoticeTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.NoticeTitle.Name = "NoticeTitle";
            this.NoticeTitle.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.NoticeTitle.Size = new System.Drawing.Size(230, 71);
            this.NoticeTitle.TabIndex = 364;
            this.NoticeTitle.Tag = "0";
            this.NoticeTitle.Text = "注意事项";
            this.NoticeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.LightYellow;
            this.label3.Location = new System.Drawing.Point(258, 125);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.label3.Size = new System.Drawing.Size(893, 321);
            this.label3.TabIndex = 359;
            this.label3.Tag = "0";
            this.label3.Text = "1.点击左边取号按钮进行取号\r\n\r\n2.请注意拿取打印的小票，并注意查看小票的排队信息\r\n\r\n3.拿到小票后请保持安静，耐心等待叫号\r\n\r\n4.祝您和您的家人身体健康";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmTakeNumberClinicVerticalScreen2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NORTATRO.PELDEZA.Self.Properties.Resources.取号机底图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1390, 976);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTakeNumberClinicVerticalScreen2";
            this.Text = "FrmTakeNumberClinicVerticalScreen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmTakeNumberClinicVerticalScreen_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TimePanel.ResumeLayout(false);
            this.TimePanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.PanelLayout.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label txtMsg;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel PanelLayout;
        private System.Windows.Forms.Panel panelTop;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.TableLayoutPanel table1;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label txtHbName;
        private System.Windows.Forms.Panel TimePanel;
        public System.Windows.Forms.Label WeekDay;
        public System.Windows.Forms.Label Date;
        public System.Windows.Forms.Label Time;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Label NoticeTitle;
    }
}
