using NORTATRO.PELDEZA.Self.UserControls.WinFormControl;
namespace NORTATRO.PELDEZA.Self.UserControls.NewControls {
    partial class NumberPad_New {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.roundedPanel14 = new RoundedPanel();
            this.btnDelall = new System.Windows.Forms.Label();
            this.roundedPanel15 = new RoundedPanel();
            this.Butt0 = new System.Windows.Forms.Label();
            this.roundedPanel16 = new RoundedPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.roundedPanel7 = new RoundedPanel();
            this.Butt9 = new System.Windows.Forms.Label();
            this.roundedPanel8 = new RoundedPanel();
            this.Butt8 = new System.Windows.Forms.Label();
            this.roundedPanel9 = new RoundedPanel();
            this.Butt7 = new System.Windows.Forms.Label();
            this.roundedPanel6 = new RoundedPanel();
            this.Butt6 = new System.Windows.Forms.Label();
            this.roundedPanel5 = new RoundedPanel();
            this.Butt5 = new System.Windows.Forms.Label();
            this.roundedPanel4 = new RoundedPanel();
            this.Butt4 = new System.Windows.Forms.Label();
            this.roundedPanel3 = new RoundedPanel();
            this.Butt3 = new System.Windows.Forms.Label();
            this.roundedPanel2 = new RoundedPanel();
            this.Butt2 = new System.Windows.Forms.Label();
            this.roundedPanel12 = new RoundedPanel();
            this.roundedPanel13 = new RoundedPanel();
            this.maskTextBox1 = new System.Windows.Forms.TextBox();
            this.roundedPanel11 = new RoundedPanel();
            this.btnOk = new System.Windows.Forms.Label();
            this.roundedPanel10 = new RoundedPanel();
            this.btnDel = new System.Windows.Forms.Label();
            this.roundedPanel1 = new RoundedPanel();
            this.Butt1 = new System.Windows.Forms.Label();
            this.roundedPanel14.SuspendLayout();
            this.roundedPanel15.SuspendLayout();
            this.roundedPanel16.SuspendLayout();
            this.roundedPanel7.SuspendLayout();
            this.roundedPanel8.SuspendLayout();
            this.roundedPanel9.SuspendLayout();
            this.roundedPanel6.SuspendLayout();
            this.roundedPanel5.SuspendLayout();
            this.roundedPanel4.SuspendLayout();
            this.roundedPanel3.SuspendLayout();
            this.roundedPanel2.SuspendLayout();
            this.roundedPanel12.SuspendLayout();
            this.roundedPanel13.SuspendLayout();
            this.roundedPanel11.SuspendLayout();
            this.roundedPanel10.SuspendLayout();
            this.roundedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // roundedPanel14
            // 
            this.roundedPanel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel14.Controls.Add(this.btnDelall);
            this.roundedPanel14.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel14.Location = new System.Drawing.Point(484, 549);
            this.roundedPanel14.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel14.Name = "roundedPanel14";
            this.roundedPanel14.Radius = 10;
            this.roundedPanel14.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel14.TabIndex = 18;
            // 
            // btnDelall
            // 
            this.btnDelall.BackColor = System.Drawing.Color.Transparent;
            this.btnDelall.Font = new System.Drawing.Font("黑体", 40F);
            this.btnDelall.ForeColor = System.Drawing.Color.LightYellow;
            this.btnDelall.Location = new System.Drawing.Point(0, 0);
            this.btnDelall.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnDelall.Name = "btnDelall";
            this.btnDelall.Size = new System.Drawing.Size(198, 100);
            this.btnDelall.TabIndex = 0;
            this.btnDelall.Text = "清空";
            this.btnDelall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelall.Click += new System.EventHandler(this.Delall_Click);
            this.btnDelall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.btnDelall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel15
            // 
            this.roundedPanel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel15.Controls.Add(this.Butt0);
            this.roundedPanel15.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel15.Location = new System.Drawing.Point(261, 549);
            this.roundedPanel15.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel15.Name = "roundedPanel15";
            this.roundedPanel15.Radius = 10;
            this.roundedPanel15.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel15.TabIndex = 17;
            // 
            // Butt0
            // 
            this.Butt0.BackColor = System.Drawing.Color.Transparent;
            this.Butt0.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt0.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt0.Location = new System.Drawing.Point(0, 0);
            this.Butt0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt0.Name = "Butt0";
            this.Butt0.Size = new System.Drawing.Size(198, 100);
            this.Butt0.TabIndex = 0;
            this.Butt0.Tag = "0";
            this.Butt0.Text = "0";
            this.Butt0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt0.Click += new System.EventHandler(this.Butt_Click);
            this.Butt0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel16
            // 
            this.roundedPanel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel16.Controls.Add(this.label1);
            this.roundedPanel16.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel16.Location = new System.Drawing.Point(37, 549);
            this.roundedPanel16.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel16.Name = "roundedPanel16";
            this.roundedPanel16.Radius = 10;
            this.roundedPanel16.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel16.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 40F);
            this.label1.ForeColor = System.Drawing.Color.LightYellow;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 100);
            this.label1.TabIndex = 0;
            this.label1.Tag = "X";
            this.label1.Text = "X";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.Butt_Click);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel7
            // 
            this.roundedPanel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel7.Controls.Add(this.Butt9);
            this.roundedPanel7.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel7.Location = new System.Drawing.Point(484, 422);
            this.roundedPanel7.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel7.Name = "roundedPanel7";
            this.roundedPanel7.Radius = 10;
            this.roundedPanel7.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel7.TabIndex = 15;
            // 
            // Butt9
            // 
            this.Butt9.BackColor = System.Drawing.Color.Transparent;
            this.Butt9.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt9.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt9.Location = new System.Drawing.Point(0, 0);
            this.Butt9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt9.Name = "Butt9";
            this.Butt9.Size = new System.Drawing.Size(198, 100);
            this.Butt9.TabIndex = 0;
            this.Butt9.Tag = "9";
            this.Butt9.Text = "9";
            this.Butt9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt9.Click += new System.EventHandler(this.Butt_Click);
            this.Butt9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel8
            // 
            this.roundedPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel8.Controls.Add(this.Butt8);
            this.roundedPanel8.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel8.Location = new System.Drawing.Point(261, 422);
            this.roundedPanel8.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel8.Name = "roundedPanel8";
            this.roundedPanel8.Radius = 10;
            this.roundedPanel8.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel8.TabIndex = 14;
            // 
            // Butt8
            // 
            this.Butt8.BackColor = System.Drawing.Color.Transparent;
            this.Butt8.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt8.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt8.Location = new System.Drawing.Point(0, 0);
            this.Butt8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt8.Name = "Butt8";
            this.Butt8.Size = new System.Drawing.Size(198, 100);
            this.Butt8.TabIndex = 0;
            this.Butt8.Tag = "8";
            this.Butt8.Text = "8";
            this.Butt8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt8.Click += new System.EventHandler(this.Butt_Click);
            this.Butt8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel9
            // 
            this.roundedPanel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel9.Controls.Add(this.Butt7);
            this.roundedPanel9.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel9.Location = new System.Drawing.Point(37, 422);
            this.roundedPanel9.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel9.Name = "roundedPanel9";
            this.roundedPanel9.Radius = 10;
            this.roundedPanel9.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel9.TabIndex = 13;
            // 
            // Butt7
            // 
            this.Butt7.BackColor = System.Drawing.Color.Transparent;
            this.Butt7.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt7.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt7.Location = new System.Drawing.Point(0, 0);
            this.Butt7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt7.Name = "Butt7";
            this.Butt7.Size = new System.Drawing.Size(198, 100);
            this.Butt7.TabIndex = 0;
            this.Butt7.Tag = "7";
            this.Butt7.Text = "7";
            this.Butt7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt7.Click += new System.EventHandler(this.Butt_Click);
            this.Butt7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel6
            // 
            this.roundedPanel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel6.Controls.Add(this.Butt6);
            this.roundedPanel6.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel6.Location = new System.Drawing.Point(484, 300);
            this.roundedPanel6.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel6.Name = "roundedPanel6";
            this.roundedPanel6.Radius = 10;
            this.roundedPanel6.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel6.TabIndex = 12;
            // 
            // Butt6
            // 
            this.Butt6.BackColor = System.Drawing.Color.Transparent;
            this.Butt6.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt6.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt6.Location = new System.Drawing.Point(0, 0);
            this.Butt6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt6.Name = "Butt6";
            this.Butt6.Size = new System.Drawing.Size(198, 100);
            this.Butt6.TabIndex = 0;
            this.Butt6.Tag = "6";
            this.Butt6.Text = "6";
            this.Butt6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt6.Click += new System.EventHandler(this.Butt_Click);
            this.Butt6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel5
            // 
            this.roundedPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel5.Controls.Add(this.Butt5);
            this.roundedPanel5.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel5.Location = new System.Drawing.Point(261, 300);
            this.roundedPanel5.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel5.Name = "roundedPanel5";
            this.roundedPanel5.Radius = 10;
            this.roundedPanel5.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel5.TabIndex = 11;
            // 
            // Butt5
            // 
            this.Butt5.BackColor = System.Drawing.Color.Transparent;
            this.Butt5.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt5.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt5.Location = new System.Drawing.Point(0, 0);
            this.Butt5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt5.Name = "Butt5";
            this.Butt5.Size = new System.Drawing.Size(198, 100);
            this.Butt5.TabIndex = 0;
            this.Butt5.Tag = "5";
            this.Butt5.Text = "5";
            this.Butt5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt5.Click += new System.EventHandler(this.Butt_Click);
            this.Butt5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel4
            // 
            this.roundedPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel4.Controls.Add(this.Butt4);
            this.roundedPanel4.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel4.Location = new System.Drawing.Point(37, 300);
            this.roundedPanel4.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel4.Name = "roundedPanel4";
            this.roundedPanel4.Radius = 10;
            this.roundedPanel4.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel4.TabIndex = 10;
            // 
            // Butt4
            // 
            this.Butt4.BackColor = System.Drawing.Color.Transparent;
            this.Butt4.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt4.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt4.Location = new System.Drawing.Point(0, 0);
            this.Butt4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt4.Name = "Butt4";
            this.Butt4.Size = new System.Drawing.Size(198, 100);
            this.Butt4.TabIndex = 0;
            this.Butt4.Tag = "4";
            this.Butt4.Text = "4";
            this.Butt4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt4.Click += new System.EventHandler(this.Butt_Click);
            this.Butt4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel3
            // 
            this.roundedPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel3.Controls.Add(this.Butt3);
            this.roundedPanel3.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel3.Location = new System.Drawing.Point(484, 171);
            this.roundedPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel3.Name = "roundedPanel3";
            this.roundedPanel3.Radius = 10;
            this.roundedPanel3.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel3.TabIndex = 9;
            // 
            // Butt3
            // 
            this.Butt3.BackColor = System.Drawing.Color.Transparent;
            this.Butt3.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt3.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt3.Location = new System.Drawing.Point(0, 0);
            this.Butt3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt3.Name = "Butt3";
            this.Butt3.Size = new System.Drawing.Size(198, 100);
            this.Butt3.TabIndex = 0;
            this.Butt3.Tag = "3";
            this.Butt3.Text = "3";
            this.Butt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt3.Click += new System.EventHandler(this.Butt_Click);
            this.Butt3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel2
            // 
            this.roundedPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel2.Controls.Add(this.Butt2);
            this.roundedPanel2.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel2.Location = new System.Drawing.Point(261, 171);
            this.roundedPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel2.Name = "roundedPanel2";
            this.roundedPanel2.Radius = 10;
            this.roundedPanel2.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel2.TabIndex = 8;
            // 
            // Butt2
            // 
            this.Butt2.BackColor = System.Drawing.Color.Transparent;
            this.Butt2.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt2.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt2.Location = new System.Drawing.Point(0, 0);
            this.Butt2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt2.Name = "Butt2";
            this.Butt2.Size = new System.Drawing.Size(198, 100);
            this.Butt2.TabIndex = 0;
            this.Butt2.Tag = "2";
            this.Butt2.Text = "2";
            this.Butt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt2.Click += new System.EventHandler(this.Butt_Click);
            this.Butt2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel12
            // 
            this.roundedPanel12.Controls.Add(this.roundedPanel13);
            this.roundedPanel12.Location = new System.Drawing.Point(39, 22);
            this.roundedPanel12.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel12.Name = "roundedPanel12";
            this.roundedPanel12.Radius = 10;
            this.roundedPanel12.Size = new System.Drawing.Size(928, 118);
            this.roundedPanel12.TabIndex = 7;
            // 
            // roundedPanel13
            // 
            this.roundedPanel13.BackColor = System.Drawing.Color.White;
            this.roundedPanel13.Controls.Add(this.maskTextBox1);
            this.roundedPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roundedPanel13.Location = new System.Drawing.Point(0, 0);
            this.roundedPanel13.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel13.Name = "roundedPanel13";
            this.roundedPanel13.Radius = 10;
            this.roundedPanel13.Size = new System.Drawing.Size(928, 118);
            this.roundedPanel13.TabIndex = 362;
            // 
            // maskTextBox1
            // 
            this.maskTextBox1.BackColor = System.Drawing.Color.White;
            this.maskTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.maskTextBox1.Font = new System.Drawing.Font("微软雅黑", 60F);
            this.maskTextBox1.ForeColor = System.Drawing.Color.Black;
            this.maskTextBox1.Location = new System.Drawing.Point(17, 9);
            this.maskTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.maskTextBox1.Name = "maskTextBox1";
            this.maskTextBox1.Size = new System.Drawing.Size(894, 106);
            this.maskTextBox1.TabIndex = 359;
            this.maskTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.maskTextBox1_KeyDown);
            // 
            // roundedPanel11
            // 
            this.roundedPanel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(135)))), ((int)(((byte)(240)))));
            this.roundedPanel11.Controls.Add(this.btnOk);
            this.roundedPanel11.Location = new System.Drawing.Point(725, 422);
            this.roundedPanel11.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel11.Name = "roundedPanel11";
            this.roundedPanel11.Radius = 10;
            this.roundedPanel11.Size = new System.Drawing.Size(242, 227);
            this.roundedPanel11.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Font = new System.Drawing.Font("黑体", 40F);
            this.btnOk.ForeColor = System.Drawing.Color.LightYellow;
            this.btnOk.Location = new System.Drawing.Point(2, 0);
            this.btnOk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(238, 227);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Click += new System.EventHandler(this.Ok_Click);
            this.btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel10
            // 
            this.roundedPanel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.roundedPanel10.Controls.Add(this.btnDel);
            this.roundedPanel10.Location = new System.Drawing.Point(725, 171);
            this.roundedPanel10.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel10.Name = "roundedPanel10";
            this.roundedPanel10.Radius = 10;
            this.roundedPanel10.Size = new System.Drawing.Size(242, 229);
            this.roundedPanel10.TabIndex = 6;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.Font = new System.Drawing.Font("黑体", 40F);
            this.btnDel.ForeColor = System.Drawing.Color.LightYellow;
            this.btnDel.Location = new System.Drawing.Point(0, 0);
            this.btnDel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(240, 229);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "删除";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDel.Click += new System.EventHandler(this.Del_Click);
            this.btnDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.btnDel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // roundedPanel1
            // 
            this.roundedPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.roundedPanel1.Controls.Add(this.Butt1);
            this.roundedPanel1.ForeColor = System.Drawing.Color.LightYellow;
            this.roundedPanel1.Location = new System.Drawing.Point(37, 171);
            this.roundedPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.roundedPanel1.Name = "roundedPanel1";
            this.roundedPanel1.Radius = 10;
            this.roundedPanel1.Size = new System.Drawing.Size(200, 100);
            this.roundedPanel1.TabIndex = 0;
            // 
            // Butt1
            // 
            this.Butt1.BackColor = System.Drawing.Color.Transparent;
            this.Butt1.Font = new System.Drawing.Font("黑体", 40F);
            this.Butt1.ForeColor = System.Drawing.Color.LightYellow;
            this.Butt1.Location = new System.Drawing.Point(0, 0);
            this.Butt1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Butt1.Name = "Butt1";
            this.Butt1.Size = new System.Drawing.Size(198, 100);
            this.Butt1.TabIndex = 0;
            this.Butt1.Tag = "1";
            this.Butt1.Text = "1";
            this.Butt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Butt1.Click += new System.EventHandler(this.Butt_Click);
            this.Butt1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseDown);
            this.Butt1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_MouseUp);
            // 
            // NumberPad_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.roundedPanel14);
            this.Controls.Add(this.roundedPanel15);
            this.Controls.Add(this.roundedPanel16);
            this.Controls.Add(this.roundedPanel7);
            this.Controls.Add(this.roundedPanel8);
            this.Controls.Add(this.roundedPanel9);
            this.Controls.Add(this.roundedPanel6);
            this.Controls.Add(this.roundedPanel5);
            this.Controls.Add(this.roundedPanel4);
            this.Controls.Add(this.roundedPanel3);
            this.Controls.Add(this.roundedPanel2);
            this.Controls.Add(this.roundedPanel12);
            this.Controls.Add(this.roundedPanel11);
            this.Controls.Add(this.roundedPanel10);
            this.Controls.Add(this.roundedPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "NumberPad_New";
            this.Size = new System.Drawing.Size(1000, 674);
            this.roundedPanel14.ResumeLayout(false);
            this.roundedPanel15.ResumeLayout(false);
            this.roundedPanel16.ResumeLayout(false);
            this.roundedPanel7.ResumeLayout(false);
            this.roundedPanel8.ResumeLayout(false);
            this.roundedPanel9.ResumeLayout(false);
            this.roundedPanel6.ResumeLayout(false);
            this.roundedPanel5.ResumeLayout(false);
            this.roundedPanel4.ResumeLayout(false);
            this.roundedPanel3.ResumeLayout(false);
            this.roundedPanel2.ResumeLayout(false);
            this.roundedPanel12.ResumeLayout(false);
            this.roundedPanel13.ResumeLayout(false);
            this.roundedPanel13.PerformLayout();
            this.roundedPanel11.ResumeLayout(false);
            this.roundedPanel10.ResumeLayout(false);
            this.roundedPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RoundedPanel roundedPanel1;
        private RoundedPanel roundedPanel10;
        private RoundedPanel roundedPanel11;
        private RoundedPanel roundedPanel12;
        private RoundedPanel roundedPanel13;
        public System.Windows.Forms.TextBox maskTextBox1;
        private System.Windows.Forms.Label Butt1;
        private RoundedPanel roundedPanel2;
        private System.Windows.Forms.Label Butt2;
        private RoundedPanel roundedPanel3;
        private System.Windows.Forms.Label Butt3;
        private RoundedPanel roundedPanel4;
        private System.Windows.Forms.Label Butt4;
        private RoundedPanel roundedPanel5;
        private System.Windows.Forms.Label Butt5;
        private RoundedPanel roundedPanel6;
        private System.Windows.Forms.Label Butt6;
        private RoundedPanel roundedPanel7;
        private System.Windows.Forms.Label Butt9;
        private RoundedPanel roundedPanel8;
        private System.Windows.Forms.Label Butt8;
        private RoundedPanel roundedPanel9;
        private System.Windows.Forms.Label Butt7;
        private RoundedPanel roundedPanel14;
        private System.Windows.Forms.Label btnDelall;
        private RoundedPanel roundedPanel15;
        private System.Windows.Forms.Label Butt0;
        private RoundedPanel roundedPanel16;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnDel;
        private System.Windows.Forms.Label btnOk;
    }
}
