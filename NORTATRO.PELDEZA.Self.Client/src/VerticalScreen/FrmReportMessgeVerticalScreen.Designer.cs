namespace NORTATRO.PELDEZA.Self.Client.VerticalScreen
{
    partial class FrmReportMessgeVerticalScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Close = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblReturn = new System.Windows.Forms.Button();
            this.checkInALL = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelTable = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1053, 136);
            this.panel1.TabIndex = 0;
            // 
            // Close
            // 
            this.Close.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Close.BackColor = System.Drawing.Color.Transparent;
            this.Close.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Close.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.Close.Location = new System.Drawing.Point(5, 18);
            this.Close.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(1037, 100);
            this.Close.TabIndex = 356;
            this.Close.Tag = "0";
            this.Close.Text = "退出";
            this.Close.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblReturn);
            this.panel2.Controls.Add(this.checkInALL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 661);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1053, 168);
            this.panel2.TabIndex = 1;
            // 
            // lblReturn
            // 
            this.lblReturn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReturn.BackColor = System.Drawing.Color.MediumAquamarine;
            this.lblReturn.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReturn.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblReturn.Location = new System.Drawing.Point(248, 45);
            this.lblReturn.Name = "lblReturn";
            this.lblReturn.Size = new System.Drawing.Size(192, 79);
            this.lblReturn.TabIndex = 358;
            this.lblReturn.Text = "返 回";
            this.lblReturn.UseVisualStyleBackColor = false;
            this.lblReturn.Click += new System.EventHandler(this.lblReturn_Click);
            // 
            // checkInALL
            // 
            this.checkInALL.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkInALL.BackColor = System.Drawing.Color.MediumAquamarine;
            this.checkInALL.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkInALL.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.checkInALL.Location = new System.Drawing.Point(564, 45);
            this.checkInALL.Name = "checkInALL";
            this.checkInALL.Size = new System.Drawing.Size(231, 79);
            this.checkInALL.TabIndex = 357;
            this.checkInALL.Text = "报到全部";
            this.checkInALL.UseVisualStyleBackColor = false;
            this.checkInALL.Click += new System.EventHandler(this.checkInALL_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelTable);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 136);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1053, 525);
            this.panel3.TabIndex = 2;
            // 
            // panelTable
            // 
            this.panelTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(0, 0);
            this.panelTable.Margin = new System.Windows.Forms.Padding(10);
            this.panelTable.Name = "panelTable";
            this.panelTable.Padding = new System.Windows.Forms.Padding(50, 0, 50, 0);
            this.panelTable.Size = new System.Drawing.Size(1053, 525);
            this.panelTable.TabIndex = 1;
            // 
            // FrmReportMessgeVerticalScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 829);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmReportMessgeVerticalScreen";
            this.Text = "FrmReportMessgeVerticalScreen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmReportMessgeVerticalScreen_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Label Close;
        private System.Windows.Forms.Button lblReturn;
        private System.Windows.Forms.Button checkInALL;
        private System.Windows.Forms.Panel panelTable;
    }
}
