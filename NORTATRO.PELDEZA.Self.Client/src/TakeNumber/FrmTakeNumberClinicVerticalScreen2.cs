/*
 * Runs a self-service queue kiosk form. The constructor fills the table1 grid with rounded buttons
 * built from configured source strings, then AddData queries waiting counts for the first three
 * sources and copies the resulting labels onto grid buttons by name. The constructor also puts a
 * startup shortcut in place and removes a registry Run value. Each source string holds six
 * comma-separated fields that become a FenneBex_TakeSourceNumber, and its SourceType picks which
 * ID becomes SourceID. A grid click asks SelfBFL for a number and prints a ticket through FastRpt.
 * A one-second timer keeps the header clock current.
 */
using KanChang.Loger;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Client.Common;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.RptManager;
using NORTATRO.PELDEZA.Self.Help;
using NORTATRO.PELDEZA.Self.Properties;
using NORTATRO.PELDEZA.Self.UserControls;

namespace NORTATRO.PELDEZA.Self.Client.TakeNumber
{
    public partial class FrmTakeNumberClinicVerticalScreen2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Order matters: CreateButton must run before AddData, because AddData writes into the
        /// buttons array and looks up the grid buttons that CreateButton creates.
        /// </summary>
        public FrmTakeNumberClinicVerticalScreen2()
        {
            InitializeComponent();
			// table1 is passed as a Panel, but CreateButton casts it back to TableLayoutPanel to
			// add rows and columns.
			CreateButton(table1);
			AddData();
            InitButton();

            try
            {
                // The shortcut goes in the all-users Startup folder and points at the running
                // executable. CreateShortcut leaves an existing shortcut of the same name
                // unchanged, and its bool result is ignored here.
                CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), "自助报到机", Application.ExecutablePath);
                //删除注册表中的开机启动项
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
                // CreateSubKey opens the Run key under HKLM, or creates it if missing. This needs
                // write access to the machine hive; without it the call throws, and the catch
                // below only logs the error.
                Microsoft.Win32.RegistryKey rk2 = rk.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                // Passing false means no exception is raised when the named value is already
                // absent, so this is safe to repeat on every start.
                rk2.DeleteValue("NORTATRO_SelfHelpQueue", false);
                rk2.Close();
                rk.Close();
            }
            catch (Exception ex)
            {
                LogFactory.GetLogger("Error").Error(ex.ToString());
            }
            // Runs after the try/catch, so the header layout is adjusted even when the shortcut or
            // registry step failed.
            ResizeSize();
        }

		/// <summary>
		/// Recomputes panel2's position on every resize. Example: a 1920x1080 form with a 1390x755
		/// panel2 gives x = 0.5*530 = 265 and y = 0.2*325 = 65, which centres it horizontally and
		/// puts one fifth of the spare height above it.
		/// </summary>
		protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // When panel2 is as wide as the form, as in the designer size, this gives x = 0.
            int x = (int)(0.5 * (this.Width - panel2.Width));
            int y = (int)(0.2 * (this.Height - panel2.Height));       
            panel2.Location = new Point(x, y);
        }


        /// <summary>
        /// 调整界面
        /// </summary>
        private void ResizeSize()
        {
            // Positions the hospital name relative to the header. With the designer size of
            // 1390x121, x = (int)27.8 = 27 and y = (int)24.2 = 24.
            int x = (int)(0.02 * panel1.Width);
            int y = (int)(0.2 * panel1.Height);
            txtHbName.Location = new Point(x, y);
            // Docking the clock panel to the right overrides the fixed x = 946 set in the
            // designer, so the clock follows the right edge at any width.
            TimePanel.Dock = DockStyle.Right;
            TimePanel.Margin = new Padding { Right = 30,Left = 0,Top=5}; 
        }

        #region 创建快捷方式
        /// <summary>
        /// 创建快捷方式
        /// </summary>
        /// <param name="directory">快捷方式所在的目录</param>
        /// <param name="shortcutName">快捷方式名称</param>
        /// <param name="targetPath">目标路径</param>
        /// <param name="description">描述说明</param>
        /// <param name="iconLocation">图标路径，格式为"可执行文件或DLL路径, 图标索引号"，指定系统默认图标可用"%SystemRoot%\\System32\\SHELL32.dll, 165"</param>
        /// <returns></returns>
        public static bool CreateShortcut(string directory, string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            try
            {
                // Creates the target folder when it is missing, so the shortcut can be saved in a
                // folder that did not exist yet.
                if (!Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }
                string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
                // An existing .lnk is never overwritten, even if it points elsewhere. In that case
                // the method still returns true.
                if (!File.Exists(shortcutPath))
                {
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);   
                    shortcut.TargetPath = targetPath;                 
                    shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);
                    // In the Windows Script Host shortcut object, 1 means a normal window.
                    shortcut.WindowStyle = 1;               
                    shortcut.Description = description;                   
                    // Without an explicit icon, the shortcut uses the target executable's own
                    // icon.
                    shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation; 
                    shortcut.Save();
                }

                return true;
            }
            catch
            {
                // Any failure, including COM or I/O errors, is folded into false with nothing
                // logged.
                return false;
            }
        }

        /// <summary>
        /// 删除快捷方式
        /// </summary>
        /// <param name="directory">目录</param>
        /// <param name="shortcutName">快捷方式名称</param>
        /// <param name="targetPath">目标路径</param>
        private void DeleteShortcut(string directory, string shortcutName, string targetPath)
        {
            // A missing folder or missing shortcut is not an error here: the method simply does
            // nothing.
            if (!Directory.Exists(directory))
                return;
                
            string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
            if (File.Exists(shortcutPath))
            {
                System.IO.File.Delete(shortcutPath);
            }            
        }
        #endregion  
        /// <summary>
        /// 增加按钮
        /// </summary>
        public void  AddButton()
        {
            //记录数
            int buttonCount = Util.GlobalVariables.Self.ButtonCount.Value;
            //按钮
            buttons = new System.Windows.Forms.Button[buttonCount];
            int btnWidth = 600;//按钮宽度
            int btnHight=80;//按钮高度
            int columnCount = 0;//按钮列数      
            int btnLeft = 50;//默认按钮横坐标
            int btnTop = 300;//默认按钮纵坐标
            int maxRowCount = 0;
            int fontSize = 40;
            // More than three buttons share 600 pixels across ceil(buttonCount/3) columns. For 7
            // buttons that is 3 columns, width 200 and font size 13.
            if (buttonCount > 3)
            {
                if (buttonCount % 3 == 0)
                {
                      columnCount = buttonCount / 3;
                }
                else
                {
                      columnCount = buttonCount / 3 + 1;
                }
                  btnWidth = 600 / columnCount;
                  btnHight = 80;
                  fontSize = btnWidth / 15;               
            }
            for (int i = 0; i < buttons.Length; i++)
            {
                if (i > 0)
                {
                    // Wraps to a new row once one more button plus its 20-pixel gap would pass
                    // 600. With width 200 the steps are 220 and 440, which both fit, then 660,
                    // which does not, so the fourth button starts a new row at left 50 and top
                    // 400. That gives three buttons per row.
                    if ((maxRowCount+1) * (btnWidth + 20) > 600)
                    {
                        btnLeft = 50;
                        btnTop += 100;
                        maxRowCount = 0;
                    }
                    else
                    {
                        if (i > 0)
                        {
                            btnLeft += btnWidth + 20;
                            maxRowCount++;
                        }
                    }
                } 

                buttons[i] = new System.Windows.Forms.Button();               
                buttons[i].Text = "自定义按钮";
                buttons[i].Location = new System.Drawing.Point(btnLeft, btnTop);
                buttons[i].Size = new System.Drawing.Size(btnWidth, btnHight);
                buttons[i].Parent = this;
                buttons[i].ForeColor = Color.DarkBlue;               
                buttons[i].BackColor = Color.LightBlue;             
                buttons[i].Font = new Font("黑体", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                // Any non-zero Unlimitedaccess creates these buttons disabled.
                if (Unlimitedaccess!=0)
                {
                    buttons[i].Enabled = false;
                }
                buttons[i].Click += new EventHandler(buttons_Click);            
                panel2.Controls.Add(buttons[i]);
            }
        }
        /// <summary>
        /// 更具自定义的代码取按钮名字
        /// </summary>
        /// <param name="panel_box"></param>
		private void CreateButton (Panel panel_box)
		{
			// Existing children are copied to a list before disposal, so disposing them does not
			// change the collection while it is being walked. Clear then removes the disposed
			// controls.
			foreach (Control control in panel_box.Controls.Cast<Control> ().ToList ())
				control.Dispose ();

			panel_box.Controls.Clear ();

			int count = 0;

			//记录数
			int all_count = Util.GlobalVariables.Self.ButtonCount.Value;
			NameValueCollection appSettings = ConfigurationManager.AppSettings;
			int TableColunms = 1;
			int TableRows = 1;

			int PanelItemWidth = 200;
			int PanelItemHeght = 100;

			// Each layout setting falls back to its default when the key is missing or not an
			// integer: 1 column, 1 row and 200x100 buttons.
			if (!int.TryParse (appSettings["tablePanelColunms"], out TableColunms))
				TableColunms = 1;

			if (!int.TryParse (appSettings["tablePanelRows"], out TableRows))
				TableRows = 1;

			if (!int.TryParse (appSettings["tablePanelItemWidth"], out PanelItemWidth))
				PanelItemWidth = 200;

			if (!int.TryParse (appSettings["tablePanelItemHeight"], out PanelItemHeght))
				PanelItemHeght = 100;

			TableLayoutPanel table_layout = panel_box as TableLayoutPanel;
			// The table only grows to the configured row and column counts; it never shrinks. Each
			// added row or column gets a 100 percent style, so they share space equally with the
			// designer's existing 100 percent entry.
			while (table_layout.RowCount < TableRows)
			{	
				table_layout.RowCount++;
				table_layout.RowStyles.Add (new RowStyle (SizeType.Percent, 100));
			}

			while (table_layout.ColumnCount < TableColunms)
			{	
				table_layout.ColumnCount++;
				table_layout.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 100));
			}

			// The loop runs from index 0 to all_count inclusive. Indexes whose value is null or
			// empty are skipped without adding a button.
			while (count <= all_count)
			{
				// The index is saved before count is increased, so a button named buttons1 comes
				// from GetTakeNumberValue(1).
				int btnItem = count;
				//按钮名称
				string takeNumber = Util.GlobalVariables.Self.GetTakeNumberValue (count++);
				if (string.IsNullOrEmpty (takeNumber))
					continue;

				// Fields are type, department, room, doctor, display name and prefix. A value with
				// fewer than six fields throws IndexOutOfRangeException, and a non-numeric type
				// throws FormatException. Neither is caught here, so the constructor fails.
				string[] temp = takeNumber.Split (new char[] { ',' });
                RoundedButton btn = new RoundedButton();               
                btn.Parent = panel_box;
				btn.Width = PanelItemWidth;
				btn.Height = PanelItemHeght;

				// A single column uses no anchor, so the button is centred in its cell. Several
				// columns pin each button to the top-left with a 100-pixel left margin.
				if (TableColunms == 1)
				{
					btn.Anchor = AnchorStyles.None;
					btn.Margin = new Padding {Left = 0, Right = 50, Top = 10};
				}
                else
                {
                    btn.Anchor = AnchorStyles.Left|AnchorStyles.Top;
                    btn.Margin = new Padding { Left = 100, Right = 20, Top = 10 };
                }

				try
				{
					// Expects "r,g,b" as decimal integers. A missing key makes Split throw on
					// null; a bad number or fewer than three parts also throws. In every such case
					// the catch logs the error and uses LightYellow.
					string fontColour = appSettings["tablePanelColour"];
					var listStr = fontColour.Split(',').ToList();
					btn.ForeColor = Color.FromArgb(Convert.ToInt32(listStr[0]), Convert.ToInt32(listStr[1]), Convert.ToInt32(listStr[2]));
				}
				catch (Exception eff)
				{
					string ErrContent = "错误内容:" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "() " + eff.ToString();
					LogFactory.GetLogger("Error").Error(ErrContent);
					btn.ForeColor = Color.LightYellow;
				}
                btn.IsRoundCorner = true;
                btn.RoundRadius = 20;
                btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btn.BackColor = Color.Transparent;
                btn.BackgroundImage = Resources.按钮;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
				btn.Font = new Font ("微软雅黑", Util.GlobalVariables.Self.ButtonFontSize.Value, FontStyle.Regular, GraphicsUnit.Point, 134);
                btn.Click += new EventHandler(buttons_Click);
                FenneBex_TakeSourceNumber takeSourceNumber = new FenneBex_TakeSourceNumber
                {
                    SourceType = Convert.ToInt32(temp[0]),
                    DeptID = temp[1],
                    RoomID = temp[2],
                    DocorID = temp[3],
                    SourceName = temp[4],
                    SourcePrefix = temp[5]
                };

				// SourceType 1 takes the department ID, 2 the room ID and 3 the doctor ID. Any
				// other value leaves SourceID unassigned by this code.
				switch (takeSourceNumber.SourceType)
				{
					case 1:
						takeSourceNumber.SourceID = takeSourceNumber.DeptID;
						break;
					case 2:
						takeSourceNumber.SourceID = takeSourceNumber.RoomID;
						break;
					case 3:
						takeSourceNumber.SourceID = takeSourceNumber.DocorID;
						break;
					default:
						break;
				}
                btn.Tag = takeSourceNumber;
				// The name links this grid button to AddData, which looks up buttons1 to buttons3
				// by name to update their text.
				btn.Name = "buttons" + btnItem.ToString ();
				btn.Text = takeSourceNumber.SourceName;

				// Rebuilt on every pass through the loop, so after the loop it holds all_count
				// plain Button objects named buttons0 onward. These are not the controls shown in
				// the grid. If no source adds a button, the array stays null.
				buttons = new System.Windows.Forms.Button[all_count];
				for (int i = 0; i < buttons.Length; i++)
				{
					buttons[i] = new System.Windows.Forms.Button ();
					buttons[i].Name = "buttons" + i.ToString ();

				}

				panel_box.Controls.Add (btn);
			}
		}

        /// <summary>
        /// Parses TakeNumber1 to TakeNumber3 the same way CreateButton does. Each unset setting
        /// leaves a blank FenneBex_TakeSourceNumber, whose SourceID this code never assigns.
        /// </summary>
        public void AddData()
        {
            txtHbName.Text = Util.GlobalVariables.Self.HospitalName;
			FenneBex_TakeSourceNumber takeSourceNumber1 = new FenneBex_TakeSourceNumber ();

			if (Util.GlobalVariables.Self.TakeNumber1 != null)
			{
				string[] temp = Util.GlobalVariables.Self.TakeNumber1.Split(new char[] { ',' });
				takeSourceNumber1 = new FenneBex_TakeSourceNumber
				{
					SourceType = Convert.ToInt32(temp[0]),
					DeptID = temp[1],
					RoomID = temp[2],
					DocorID = temp[3],
					SourceName = temp[4],
					SourcePrefix = temp[5]
				};
				switch (takeSourceNumber1.SourceType)
				{
					case 1:
						takeSourceNumber1.SourceID = takeSourceNumber1.DeptID;
						break;
					case 2:
						takeSourceNumber1.SourceID = takeSourceNumber1.RoomID;
						break;
					case 3:
						takeSourceNumber1.SourceID = takeSourceNumber1.DocorID;
						break;
					default:
						break;
				}
			}

			FenneBex_TakeSourceNumber takeSourceNumber2 = new FenneBex_TakeSourceNumber ();

			if (Util.GlobalVariables.Self.TakeNumber2 != null)
			{
				string[] temp = Util.GlobalVariables.Self.TakeNumber2.Split (new char[] { ',' });
				takeSourceNumber2 = new FenneBex_TakeSourceNumber
				{
					SourceType = Convert.ToInt32 (temp[0]),
					DeptID = temp[1],
					RoomID = temp[2],
					DocorID = temp[3],
					SourceName = temp[4],
					SourcePrefix = temp[5]
				};
				switch (takeSourceNumber2.SourceType)
				{
					case 1:
						takeSourceNumber2.SourceID = takeSourceNumber2.DeptID;
						break;
					case 2:
						takeSourceNumber2.SourceID = takeSourceNumber2.RoomID;
						break;
					case 3:
						takeSourceNumber2.SourceID = takeSourceNumber2.DocorID;
						break;
					default:
						break;
				}
			}

			FenneBex_TakeSourceNumber takeSourceNumber3 = new FenneBex_TakeSourceNumber ();

			if (Util.GlobalVariables.Self.TakeNumber3 != null)
			{
				string[] temp = Util.GlobalVariables.Self.TakeNumber3.Split (new char[] { ',' });
				takeSourceNumber3 = new FenneBex_TakeSourceNumber
				{
					SourceType = Convert.ToInt32 (temp[0]),
					DeptID = temp[1],
					RoomID = temp[2],
					DocorID = temp[3],
					SourceName = temp[4],
					SourcePrefix = temp[5]
				};
				switch (takeSourceNumber3.SourceType)
				{
					case 1:
						takeSourceNumber3.SourceID = takeSourceNumber3.DeptID;
						break;
					case 2:
						takeSourceNumber3.SourceID = takeSourceNumber3.RoomID;
						break;
					case 3:
						takeSourceNumber3.SourceID = takeSourceNumber3.DocorID;
						break;
					default:
						break;
				}
			}

            // Each source with a SourceID gets one waiting-count query. On success the name is
            // stored in buttons[i].Text, with the count added when IsShowWaitPersonNumber is 1. A
            // failed query leaves that text unchanged.
            try
            {
				// When buttons is null or has fewer than three entries, indexing it throws. The
				// catch logs only the message, and any remaining sources are skipped.
				if (takeSourceNumber1.SourceID != null)
				{
					buttons[0].Tag = takeSourceNumber1;
					//查询等候人数
					TakeNumberModel result1 = selfBfl.GetWaitPersonNumber(new Model.Param() { DepartmentID = takeSourceNumber1.SourceID, TakeTypeName = takeSourceNumber1.SourcePrefix });
					if (result1.IsSuccess)
					{ 
                        if (Util.GlobalVariables.Self.IsShowWaitPersonNumber ==1)
                        {
                            buttons[0].Text = takeSourceNumber1.SourceName + "\n(等候人数:" + result1.QueueSum + ")";
                        }
                        else
                            buttons[0].Text = takeSourceNumber1.SourceName;
                    }
					
				}
				if (takeSourceNumber2.SourceID != null)
				{
					buttons[1].Tag = takeSourceNumber2;
					//查询等候人数
					TakeNumberModel result2 = selfBfl.GetWaitPersonNumber(new Model.Param() { DepartmentID = takeSourceNumber2.SourceID, TakeTypeName = takeSourceNumber2.SourcePrefix });
					if (result2.IsSuccess)
					{
                        if (Util.GlobalVariables.Self.IsShowWaitPersonNumber == 1)
                        {
                            buttons[1].Text = takeSourceNumber2.SourceName + "\n(等候人数:" + result2.QueueSum + ")";
                        }
                        else
                            buttons[1].Text = takeSourceNumber2.SourceName;
                    }                   
                }
				if (takeSourceNumber3.SourceID != null)
				{
					buttons[2].Tag = takeSourceNumber3;
					//查询等候人数
					TakeNumberModel result3 = selfBfl.GetWaitPersonNumber(new Model.Param() { DepartmentID = takeSourceNumber3.SourceID, TakeTypeName = takeSourceNumber3.SourcePrefix });
					if (result3.IsSuccess)
					{
                        if (Util.GlobalVariables.Self.IsShowWaitPersonNumber == 1)
                        {
                            buttons[2].Text = takeSourceNumber3.SourceName + "\n(等候人数:" + result3.QueueSum + ")";
                        }
                        else
                            buttons[2].Text = takeSourceNumber3.SourceName;
                    }                   
                }

				// Copies buttons[0] to the grid control named buttons1, buttons[1] to buttons2 and
				// buttons[2] to buttons3. These names come from GetTakeNumberValue indexes 1 to 3
				// in CreateButton.
				foreach (Control control in table1.Controls)
				{
					if (control.Name == "buttons1")
					{
						(control as Button).Text = buttons[0].Text;
					}
					if (control.Name == "buttons2")
					{
						(control as Button).Text = buttons[1].Text;
					}
					if (control.Name == "buttons3")
					{
						(control as Button).Text = buttons[2].Text;
					}
				}
            }
            catch (Exception ex)
            {
                Log.Error("加载控件异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Sets the same hospital name that AddData already wrote; it is called after AddData in
        /// the constructor.
        /// </summary>
        public void InitButton()
        {
            txtHbName.Text = Util.GlobalVariables.Self.HospitalName;
        }  
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="RptFileName"></param>
        /// <param name="Title"></param>
        /// <param name="PrintQueueNo"></param>
        /// <param name="PatiName"></param>
        /// <param name="DetartmentName"></param>
        /// <param name="RoomName"></param>
        /// <param name="DoctorName"></param>
        /// <param name="WatingCount"></param>
        /// <param name="endtitle"></param>
        internal static void Print(string RptFileName, string Title, string PrintQueueNo, string PatiName, string DetartmentName, string RoomName, string DoctorName, string WatingCount, string endtitle)
        {
			// Each argument becomes a named value passed to FastRpt.Print together with the report
			// file. The DetartmentName argument is sent under the key DepartmentName.
			Dictionary<string, string> dicValue = new Dictionary<string, string>();
			dicValue.Add("Title", Title);
			dicValue.Add("PrintQueueNo", PrintQueueNo);
			dicValue.Add("PatiName", PatiName);
			dicValue.Add("DepartmentName", DetartmentName);
			dicValue.Add("RoomName", RoomName);
			dicValue.Add("DoctorName", DoctorName);
			dicValue.Add("WatingCount", WatingCount);
			dicValue.Add("endtitle", endtitle);
			string msg = "";
			int result;
			FastRpt rpt = new FastRpt();
			// Print is called with a null third argument and a message passed by ref.
			result = rpt.Print(RptFileName, dicValue, null, ref msg);
        }

        /// <summary>
        /// The notice title and body are replaced only when NoticeTitle is set in configuration.
        /// The body then takes NoticeContent, whatever it holds.
        /// </summary>
        private void FrmTakeNumberClinicVerticalScreen_Load(object sender, EventArgs e)
        {
			NameValueCollection appSettings = ConfigurationManager.AppSettings;
            string titleString = appSettings["NoticeTitle"];

            if (!string.IsNullOrEmpty(titleString))
            {
                NoticeTitle.Text = titleString;
                label3.Text = appSettings["NoticeContent"];
            }
        }

        /// <summary>
        /// 点击科室获取取号单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttons_Click(object sender, EventArgs e)
        {
            try
            {
                //检测打印机是否正常
                int Printstat = new WJPrinter().GetPrinterStatus();
                // The taking of a number starts only when the printer status is not 56. When it is
                // 56, a fixed printer message is shown instead.
                if (Printstat != 56)//正常
                {
                    // Taking a number from a click needs Unlimitedaccess to be 0. Any other value
                    // shows a fixed prompt and calls nothing.
                    if (Unlimitedaccess == 0)
                    {
                        Queue queue = new Queue();
                        queue.Note = "";
                        // The sender must be a RoundedButton whose Tag was set by CreateButton. A
                        // null sender or Tag throws, and the catch below shows the exception text.
                        FenneBex_TakeSourceNumber takeSourceNumber = (sender as RoundedButton).Tag as FenneBex_TakeSourceNumber;
                        TakeNumberModel result;
                        // The IsTalnoRex path sends the configured SelfDepID2 and SelfDepID3 along
                        // with the department and prefix. The other path adds a room for type 2 or
                        // a doctor for type 3. Type 1 leaves both fields as Param sets them by
                        // default.
                        if (Util.GlobalVariables.Self.IsTalnoRex)
                        {
                            result = selfBfl.TakeDepNumber_TalnoRex(new Model.Param() { DepartmentID2 = Util.GlobalVariables.Self.SelfDepID2, DepartmentID3 = Util.GlobalVariables.Self.SelfDepID3, DepartmentID = takeSourceNumber.DeptID, TakeTypeName = takeSourceNumber.SourcePrefix, queue = queue });
                        }
                        else
                        {
                            Param param = new Param();
                            param.DepartmentID = takeSourceNumber.DeptID;
                            param.TakeTypeName = takeSourceNumber.SourcePrefix;
                            param.queue = queue;
                            if (takeSourceNumber.SourceType == 2)
                            {
                                param.DoctorID = "";
                                param.RoomID = takeSourceNumber.RoomID;
                            }
                            else if (takeSourceNumber.SourceType == 3)
                            {
                                param.DoctorID = takeSourceNumber.DocorID;
                                param.RoomID = "";
                            }
                            result = selfBfl.TakeDepNumber4Clinic(param);
                        }                       
                        // The button label is rewritten only on success, with the QueueSum
                        // returned by the take call.
                        RoundedButton btn = (sender as RoundedButton);
                        if (result.IsSuccess)
                        {
                            // Only a successful take rewrites the label with the returned QueueSum.
                            btn.Text = takeSourceNumber.SourceName + Environment.NewLine + "(等候人数：" + result.QueueSum + ")";
                            if (Unlimitedaccess != 0)
                            {
                                for (int i = 0; i < buttons.Length; i++)
                                {
                                    buttons[i].Enabled = false;
                                }                              
                            }
                            // The ticket gets the hospital name as title, plus the queue number,
                            // patient, department, room and doctor returned in result.queue. The
                            // waiting count comes from QueueSum, and the footer is configured.
                            Print(Util.GlobalVariables.Self.RptFileName, Util.GlobalVariables.Self.HospitalName, result.queue.PrintQueueNO, result.queue.PatiInfoName, result.queue.DepartmentName, result.queue.RoomName, result.queue.DoctorName, result.QueueSum.ToString(), Util.GlobalVariables.Self.Printendtitle);
                            txtMsg.Visible = false;
                            txtMsg.Text = "";
                        }
                        else
                        {
                            // On failure the service message is shown in the bottom bar, and
                            // nothing is printed.
                            txtMsg.Visible = true;
                            txtMsg.Text = result.Msg;
                        }
                    }
                    else
                    {
                        txtMsg.Visible = true;
                        txtMsg.Text = "请扫码后取号";
                    }            
                }
                else
                {
                    txtMsg.Visible = true;
                    txtMsg.Text = "打印机无纸,请联系管理员添加纸后报到";
                }
            }
            catch (Exception ee)
            {
                // Any exception from the status check, the take call or printing is shown in full
                // in the message bar.
                txtMsg.Visible = true;
                txtMsg.Text = ee.ToString();
            }
        }
        #region 菜单设置
        /// <summary>
        /// Clicking the narrow label docked to the right of the header, which has no text, ends the
        /// whole application.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion

        /// <summary>
        /// A single instance serves both the waiting-count queries in AddData and the take calls in
        /// buttons_Click.
        /// </summary>
        private SelfBFL selfBfl = new SelfBFL();
        /// <summary>
        /// Filled by CreateButton and indexed by AddData. AddButton replaces it with its own array.
        /// </summary>
        System.Windows.Forms.Button[] buttons = null;

        private void btnTakeNumber_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Field initializers run before the constructor body, so this is read once per form. A
        /// value that cannot be converted to an integer makes the form's construction throw.
        /// </summary>
        int Unlimitedaccess = Convert.ToInt32(Util.GlobalVariables.Self.Unlimitedaccess);

        /// <summary>
        /// Runs once per second, because the designer enables timer1 with a 1000 ms interval. The
        /// clock therefore shows its designer text until the first tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            SetTime();
        }

        private void SetTime()
        {
            DateTime currentTime = System.DateTime.Now;
            Time.Text = currentTime.ToString("HH:mm");
            // "dddd" gives the full weekday name in the current culture, so the language follows
            // the machine's regional settings.
            WeekDay.Text = currentTime.ToString("dddd");
            Date.Text = currentTime.ToString("yyyy/MM/dd");

        }
    }
}
