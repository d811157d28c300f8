/*
 * Runs a self-service queue-number kiosk screen: a card or code number comes from one of several
 * readers, from a hardware PIN pad, or from the on-screen number pad, and is looked up as a
 * patient before a ticket dialog opens. Load fills the header, wires the pad's OK button and calls
 * ThreadInit, which starts one endless background loop per enabled reader. The loops share four
 * busy flags: each loop sets all four before a read and clears them in finally, so while one loop
 * is reading, the others skip their pass. Every path ends in Ok_Click, which moves to the UI
 * thread, checks the printer, queries SelfBFL and shows FrmTakeNumberMessge. The constructor also
 * adds a Startup-folder shortcut and removes a Run registry value.
 */
using KanChang.Loger;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using Util;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Drive.Dev.sbk1;
using NORTATRO.PELDEZA.Drive.Dev.sfz_sz;
using NORTATRO.PELDEZA.Drive.DC_SSSE32;
using NORTATRO.PELDEZA.Drive.MELBELIO;
using NORTATRO.PELDEZA.Drive.KMY350X;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.DB;
using NORTATRO.PELDEZA.Model.PELDEZAService;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.Self.Help;
using NORTATRO.PELDEZA.Self.UserControls;

namespace NORTATRO.PELDEZA.Self.Client.TakeNumber
{
    public class FrmTakeNumberByReadCard : Form
    {
		/// <summary>
		/// One thread per card loop, assigned only by ThreadInit when the matching
		/// IsShow...ReadCard switch is on; otherwise it stays null.
		/// </summary>
		private Thread _listeningCardNo;
        private Thread _listeningsbkCard;
        private Thread _listeningybkCard;
        private Thread _listeningEHCard;
		private Thread _listeningPasscode;
		private static int _passCodePort;

        /// <summary>
        /// Printer state is checked before each lookup when IsShowPrint is on; selfBfl turns a card
        /// number into patient records.
        /// </summary>
        private PrinterHelper PrinterHelper = new PrinterHelper();
        private SelfBFL selfBfl = new SelfBFL();

        private Panel panel1;
		public Label txtHbName;
		public Label label1;
		private Panel panel2;

		public Label label3;
		private Panel panel3;
		private Panel panel4;
		public Label txtMsg;
		public Label label4;
        private NumberPad numberPad_GZ1;

        private bool _isConnectedServer = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Centers panel2 across the width and puts it a fifth of the way down the spare height:
        /// with Width 1542, Height 913 and panel2 at 1518×617, left = 0.5×24 = 12 and top =
        /// (int)(0.2×296) = 59.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            int left = (int)(0.5 * (Width - this.panel2.Width));//宽
            int top = (int)(0.2 * (Height - this.panel2.Height));//高
            this.panel2.Location = new Point(left, top);
        }

        public FrmTakeNumberByReadCard()
		{
            // User painting with double buffering draws the full-screen kiosk without flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // With tips turned off, label3 is hidden and the title and number pad move right to
            // x=418 to fill the space it leaves.
            if (GlobalVariables.Self.IsShowTips == 0)
            {
                this.label1.Location = new System.Drawing.Point(418, 41);
                this.numberPad_GZ1.Location = new System.Drawing.Point(418, 105);
                this.label3.Visible = false;
            }
			// With the check off, WinForms does not throw when a control is touched from one of
			// the worker threads.
			if (GlobalVariables.Self.IsDebug) CheckForIllegalCrossThreadCalls = false;

			try
			{
				//设置开机启动
				CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), "自助报到机", Application.ExecutablePath);
				Microsoft.Win32.RegistryKey HKML = Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey Run = HKML.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
				// Passing false makes DeleteValue skip a missing value instead of throwing; any
				// registry error, such as missing rights to LocalMachine, is logged and
				// construction goes on.
				Run.DeleteValue(@"NORTATRO_SelfHelpQueue", false);
				Run.Close();
				HKML.Close();
			}
			catch (Exception ex)
			{
				LogFactory.GetLogger("Error").Error(ex.ToString());
			}

		}
		
        /// <summary>
        /// Created in Load as a one-shot 7000 ms timer (AutoReset false), so Elapsed is raised
        /// once.
        /// </summary>
        private System.Timers.Timer _clearText = null;
		

		private void _clearText_Elapsed(object sender, ElapsedEventArgs e)
		{
			
		}

        /// <summary>
        /// Busy flags shared by the four card loops; each loop checks only its own flag but sets
        /// and clears all four.
        /// </summary>
        bool _inCardNo = false;
        bool _insbkCard = false;
        bool _inybkCard = false;
        bool _inEHCard = false;
        bool _inPasscode = false;

        /// <summary>
        /// The v8.1 readers must be created before any loop starts, because the loops call them on
        /// their first pass. One thread is started per enabled reader. The loops never return, so
        /// the threads are created as background threads.
        /// </summary>
        public void ThreadInit()
        {
            //线程启动
            if (GlobalVariables.Self.Use_V81_Reader_Model)
            {
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_sbk, GlobalVariables.Self.V81_ReaderModelName_For_sbk);
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_ybk, GlobalVariables.Self.V81_ReaderModelName_For_ybk);
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_sfz, GlobalVariables.Self.V81_ReaderModelName_For_sfz);
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_jkm, GlobalVariables.Self.V81_ReaderModelName_For_jkm);
            }
            if (GlobalVariables.Self.IsShowSFZReadCard)
            {
                _listeningCardNo = new Thread(_listeningCardIdTimer_Tick) { IsBackground = true };
                _listeningCardNo.Start();
            }
            if (GlobalVariables.Self.IsShowSBKReadCard)
            {
                _listeningsbkCard = new Thread(_listeningsbkCardTimer_Tick) { IsBackground = true };
                _listeningsbkCard.Start();
            }
            if (GlobalVariables.Self.IsShowYBKReadCard)
            {
                _listeningybkCard = new Thread(_listeningybkCardTimer_Tick) { IsBackground = true };
                _listeningybkCard.Start();
            }            
            if (GlobalVariables.Self.IsShowEHReadCard)
            {
                _listeningEHCard = new Thread(_listeningEHCardTimer_Tick) { IsBackground = true };
                _listeningEHCard.Start();
            }            
        }

        /// <summary>
        /// ID-card loop: every 500 ms, unless another loop holds the flags, it reads one card and
        /// passes a non-empty ID number to Ok_Click.
        /// </summary>
        public void _listeningCardIdTimer_Tick()
        {
            while (true)
            {
                if (!_inCardNo)
                {
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        if (!GlobalVariables.Self.Use_V81_Reader_Model)
                        {
                            Console.WriteLine("准备读取身份证基本信息");

                            // A new reader object is built on each pass, so no device handle is
                            // held between passes.
                            YinanCardReader.PERSONINFOW pinfow = new YinanCardReader.PERSONINFOW();
                            string outDataXml = string.Empty;
                            YinanCardReader _SICard = new YinanCardReader();
                            _SICard.ReadCard(out pinfow, out outDataXml,1001);
                            if (!string.IsNullOrEmpty(pinfow.cardId))
                            {
                                Console.WriteLine("身份证基本信息读取成功！" + pinfow.cardId);
                                Ok_Click(pinfow.cardId);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取身份证基本信息(读卡模块v8.1)");
                            var temp = this.oReader_sfz.ReadCard("");
                            // A ResultCode of 1 is the only result treated as a successful read;
                            // any other code just waits for the next pass.
                            if (temp.ResultCode == 1)
                            {
                                Console.WriteLine("身份证基本信息读取成功！(读卡模块v8.1)" + temp.IDCardNo);
                                Ok_Click(temp.IDCardNo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged with a microsecond timestamp and the loop
                        // carries on with the next pass.
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex);
                    }
                    finally
                    {
                        // Clearing the flags in finally also runs after a throw; without it a
                        // single failed read would stop every loop for good.
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                    }
                }
                // The sleep sits outside the flag check, so a loop that found the flags set tries
                // again 500 ms later.
                Thread.Sleep(500);
            }
        }


        /// <summary>
        /// Social-security-card loop with the same flag handling; the legacy reader returns the
        /// card text, which is passed on as it is.
        /// </summary>
        public void _listeningsbkCardTimer_Tick()
        {
            while (true)
            {
                if (!_insbkCard)
                {
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        if (!GlobalVariables.Self.Use_V81_Reader_Model)
                        {
                            Console.WriteLine("准备读取社保卡内基本信息");
                            sbkReader _SBCard = new sbkReader();
                            string cardInfo = _SBCard.ReadCard();
                            if (!string.IsNullOrEmpty(cardInfo))
                            {
                                Console.WriteLine("读取社保卡内基本信息成功！" + cardInfo);
                                Ok_Click(cardInfo);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取社保卡内基本信息(读卡模块v8.1)");
                            var temp = this.oReader_sbk.ReadCard("");
                            if (temp.ResultCode == 1)
                            {
                                Console.WriteLine("读取社保卡内基本信息成功！(读卡模块v8.1)" + temp.IDCardNo);
                                Ok_Click(temp.IDCardNo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex);
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                    }

                }
                Thread.Sleep(500);



            }
        }
        /// <summary>
        /// Medical-insurance-card loop; the legacy reader returns '|'-separated fields and the card
        /// number is taken from the fourth.
        /// </summary>
        public void _listeningybkCardTimer_Tick()
        {
            while (true)
            {

                if (!_inybkCard)
                {
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        if (!GlobalVariables.Self.Use_V81_Reader_Model)
                        {
                            Console.WriteLine("准备读取医保卡内基本信息");
                            Mwic_32_Dev _YBCard = new Mwic_32_Dev();
                            string card = _YBCard.ReadCardInfo();
                            if (!string.IsNullOrEmpty(card))
                            {
                                Console.WriteLine("读取医保卡内基本信息成功！" + card);

                                // For "a|b|c|123|d" this yields "123"; with fewer than four fields
                                // the index throws, and the catch logs it.
                                card = card.Split('|')[3];
                                Console.WriteLine("医保卡读取成功！卡号为：" + card);

                                Ok_Click(card);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取社保卡内基本信息(读卡模块v8.1)");
                            var temp = this.oReader_ybk.ReadCard("");
                            if (temp.ResultCode == 1)
                            {
                                Console.WriteLine("医保卡读取成功！！(读卡模块v8.1)卡号为：" + temp.IDCardNo);
                                Ok_Click(temp.IDCardNo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex);
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                    }

                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Electronic health code loop: instead of polling a device it converts whatever text is in
        /// the number pad box, so a scanner that types into the box is picked up here.
        /// </summary>
        public void _listeningEHCardTimer_Tick()
        {
            while (true)
            {
                if (!_inEHCard)
                {
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        String content = this.numberPad_GZ1.maskTextBox1.Text;
                        // Nothing is done while the box is empty; if the conversion fails, the
                        // text stays and is tried again on the next pass.
                        if (content.Length > 0)
                        {
                            if (!GlobalVariables.Self.Use_V81_Reader_Model)
                            {
                                Console.WriteLine("准备读取电子健康码内基本信息");
                                global::ElectronicHealthCard.ECard _EHCard = new global::ElectronicHealthCard.ECard();
                                string card = _EHCard.getCardNo(content);
                                if (!string.IsNullOrEmpty(card))
                                {
                                    Console.WriteLine("读取电子健康码内基本信息成功！" + card);

                                    Ok_Click(card);
                                    // Ok_Click returns only after the dialog closes; the box is
                                    // then cleared on the UI thread, whether or not the lookup
                                    // found a patient.
                                    Invoke((MethodInvoker)numberPad_GZ1.maskTextBox1.Clear);
                                }
                            }
                            else
                            {
                                Console.WriteLine("准备读取电子健康码内基本信息(读卡模块v8.1)");
                                var temp = this.oReader_jkm.ReadCard(content);
                                if (temp.ResultCode == 1)
                                {
                                    Console.WriteLine("读取电子健康码内基本信息成功！！(读卡模块v8.1)卡号为：" + temp.IDCardNo);
                                    Ok_Click(temp.IDCardNo);
                                    Invoke((MethodInvoker)numberPad_GZ1.maskTextBox1.Clear);
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex);
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                    }

                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// 创建快捷方式
        /// </summary>
        /// <param name="directory">目录</param>
        /// <param name="shortcutName">快捷方式名称</param>
        /// <param name="targetPath">目标路径</param>
        /// <param name="description">描述</param>
        /// <param name="iconLocation">图标位置</param>
        public static bool CreateShortcut(string directory, string shortcutName, string targetPath, string description = null, string iconLocation = null)
        {
            try
            {
                if (!System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }
                string shortcutPath = System.IO.Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
                if (!System.IO.File.Exists(shortcutPath))
                {
                    //引用 Com 里 Windows Script Host Object Model
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);//创建快捷方式对象
                    shortcut.TargetPath = targetPath;//指定目标路径
                    shortcut.WorkingDirectory = System.IO.Path.GetDirectoryName(targetPath);//设置起始位置
                    shortcut.WindowStyle = 1;//设置运行方式，默认为常规窗口
                    shortcut.Description = description;//设置备注
                    shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation;//设置图标路径
                    shortcut.Save();//保存快捷方式
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除快捷方式
        /// </summary>
        /// <param name="directory">目录</param>
        /// <param name="shortcutName">快捷方式</param>
        /// <param name="targetPath">目标路径</param>
        private void DeleteShortcut(string directory, string shortcutName, string targetPath)
		{
			if (!System.IO.Directory.Exists(directory))
				return;
			string shortcutPath = System.IO.Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
			if (System.IO.File.Exists(shortcutPath))
			{
				System.IO.File.Delete(shortcutPath);
			}
		}

		/// <summary>
		/// Combined loop that tries the medical-insurance reader first and falls back to the
		/// social-security device only when that returns nothing.
		/// </summary>
		public void CardNo()
		{
			Console.WriteLine("CardNo");
			while (true)
			{
				if (!_inCardNo)
				{
					try
					{
						Console.WriteLine("准备读取医保卡内基本信息");
						//医保读取
						Mwic_32_Dev _YBCard = new Mwic_32_Dev();
						string card = _YBCard.ReadCardInfo();
						if (!string.IsNullOrEmpty(card))
						{
							Console.WriteLine("医保卡读取成功！解密后为：" + card);

							card = card.Split('|')[3];
							Console.WriteLine("医保卡读取成功！卡号为：" + card);

							Ok_Click(card);
						}
						else
						{
							Console.WriteLine("准备读取社保卡内基本信息");

							//社保读取
							StringBuilder outpersonInfo = new StringBuilder(2048);
							StringBuilder outcardInfo = new StringBuilder(2048);
							StringBuilder outstatusInfo = new StringBuilder(2048);

							if (DC_SSSE32_Dev.ReadCardInfo(outpersonInfo, outcardInfo, outstatusInfo, "AUTO"))
							{
								card = outpersonInfo.ToString();
								Console.WriteLine("社保卡内基本信息1：" + card);
								Console.WriteLine("社保卡内基本信息2：" + outcardInfo.ToString());
								XmlDocument xmlDoc = new XmlDocument();
								// Every "1001" in the text becomes "c"; the children of the
								// element c are then searched, and the text of the first one named
								// 卡号 becomes the card number.
								card = card.Replace("1001", "c");
								xmlDoc.LoadXml(card);
								// If no element c exists, SelectSingleNode returns null, and the
								// resulting exception is caught and logged.
								XmlNodeList list = xmlDoc.SelectSingleNode("c").ChildNodes;
								foreach (XmlNode xn in list)
								{
									if (xn.Name == "卡号")
									{
										card = xn.FirstChild.Value;
										Console.WriteLine("社保卡读取成功！卡号为：" + card);
										Ok_Click(card);
										break;
									}
								}
							}
						}
					}
					catch (Exception ex)
					{
						LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
					}
					finally
					{
						_inPasscode = false;
					}
				}
				Thread.Sleep(500);
			}
		}

		/// <summary>
		/// Drives the KMY350X PIN pad on port 1 at 9600 baud: it opens the port if it is closed and
		/// then polls for keys for as long as the port stays open.
		/// </summary>
		public void Passcode()
		{
			while (true)
			{
				try
				{
					if (!KMY350X_Dev.PortStatus) KMY350X_Dev.OpenPort(1, 9600);
					KMY350X_Dev.KeyboardControl(2);
					while (KMY350X_Dev.PortStatus)
					{
						StringBuilder keyValue = new StringBuilder();
						// A return of 0 means a key value was written to keyValue.
						if (KMY350X_Dev.ScoutKeyPress(keyValue) == 0)
						{
							// The key arrives as two hex digits that are compared with Keys codes:
							// "35" becomes 0x35 = 53 = Keys.D5 and appends "5"; any other length
							// is read as "00" and matches no case.
							byte key = Convert.ToByte(keyValue.ToString().Length != 2 ? "00" : keyValue.ToString(), 16);
							switch (key)
							{
								case (byte)System.Windows.Forms.Keys.D0:
									this.numberPad_GZ1.maskTextBox1.Text += "0";
									break;
								case (byte)System.Windows.Forms.Keys.D1:
									this.numberPad_GZ1.maskTextBox1.Text += "1";
									break;
								case (byte)System.Windows.Forms.Keys.D2:
									this.numberPad_GZ1.maskTextBox1.Text += "2";
									break;
								case (byte)System.Windows.Forms.Keys.D3:
									this.numberPad_GZ1.maskTextBox1.Text += "3";
									break;
								case (byte)System.Windows.Forms.Keys.D4:
									this.numberPad_GZ1.maskTextBox1.Text += "4";
									break;
								case (byte)System.Windows.Forms.Keys.D5:
									this.numberPad_GZ1.maskTextBox1.Text += "5";
									break;
								case (byte)System.Windows.Forms.Keys.D6:
									this.numberPad_GZ1.maskTextBox1.Text += "6";
									break;
								case (byte)System.Windows.Forms.Keys.D7:
									this.numberPad_GZ1.maskTextBox1.Text += "7";
									break;
								case (byte)System.Windows.Forms.Keys.D8:
									this.numberPad_GZ1.maskTextBox1.Text += "8";
									break;
								case (byte)System.Windows.Forms.Keys.D9:
									this.numberPad_GZ1.maskTextBox1.Text += "9";
									break;
								case (byte)System.Windows.Forms.Keys.Back://回退
									// Back clears the whole entry rather than one digit.
									this.numberPad_GZ1.maskTextBox1.Text = string.Empty;
									break;
								case (byte)System.Windows.Forms.Keys.Delete:
									this.numberPad_GZ1.maskTextBox1.Text += ".";
									break;
								case (byte)System.Windows.Forms.Keys.Enter:
									// Enter closes the port before the lookup, which ends the
									// inner loop; the outer loop reopens the port on its next
									// turn.
									KMY350X_Dev.KeyboardControl(1);
									KMY350X_Dev.ClosePort();
									Ok_Click(this.numberPad_GZ1.maskTextBox1.Text);
									this.numberPad_GZ1.SetFocus(0);
									break;
								case (byte)System.Windows.Forms.Keys.PageUp:
								case (byte)System.Windows.Forms.Keys.PageDown:
									break;
								case (byte)System.Windows.Forms.Keys.Escape://退出
									// Escape discards the entry and, like Enter, closes the port
									// so it is reopened on the next turn.
									KMY350X_Dev.KeyboardControl(1);
									KMY350X_Dev.ClosePort();
									this.numberPad_GZ1.maskTextBox1.Text = string.Empty;
									this.numberPad_GZ1.SetFocus(0);
									break;
							}

						}
					}
				}
				catch (Exception ex)
				{
					LogFactory.GetLogger("Error").Error(ex.ToString());
					// Closing the port after an error lets the outer loop start over with a fresh
					// OpenPort.
					KMY350X_Dev.ClosePort();
				}
			}
		}

		private bool Ok_Click(string cardNo)
		{
			// A reader thread hands the number to the UI thread, which owns the labels and the
			// dialog, and waits there until the dialog closes.
			if (InvokeRequired)
				return (bool)Invoke(new Func<string, bool>(Ok_Click), cardNo);
			// A printer fault is shown and stops the lookup before any query, returning false.
			if (GlobalVariables.Self.IsShowPrint)
			{
				ReturnSelfModel p = PrinterHelper.getPrintState();
				if (!p.IsSuccess)
				{
					txtMsg.Text = p.Msg;
					return false;
				}
			}

			// The dialog is opened with the first record only; any further records are ignored.
			TReslut<Search_Data_exchange_pati> rs = selfBfl.GetCardInfo(cardNo);
			if (rs.IsSuccess)
			{
				if (rs.TList.Count > 0)
				{
					txtMsg.Text = string.Empty;
					FrmTakeNumberMessge f = new FrmTakeNumberMessge(rs.TList[0].PatiID, rs.TList[0].PatiName);
					// ShowDialog blocks until the dialog closes. When a reader loop called this,
					// it waits in Invoke and its finally has not yet run, so all four busy
					// flags stay set and every reader loop pauses until the dialog is closed.
					f.ShowDialog();
				}
				else
				{
					// A successful query with no rows still makes the method return true, since
					// the result is rs.IsSuccess.
					txtMsg.Text = "卡号没有查询到有效信息，不能操作取号！";
				}
			}
			else
			{
				// On a failed query the service's own message is shown.
				txtMsg.Text = rs.Msg;
			}

			return rs.IsSuccess;
		}

		/// <summary>
		/// Runs once the controls exist, which the loops need: the code loop reads the pad's text
		/// box and Ok_Click writes txtMsg.
		/// </summary>
		private void FrmTakeNumberByReadCard_Load(object sender, EventArgs e)
		{
			txtHbName.Text = GlobalVariables.Self.HospitalName;
			// The pad's OK button goes through the same Ok_Click path as the readers.
			numberPad_GZ1.OkBtnClick += Ok_Click;

            ThreadInit();

            //清除定时器
            this._clearText = new System.Timers.Timer { Interval = 7000, AutoReset = false, Enabled = true };
			this._clearText.Elapsed += _clearText_Elapsed;
		}

		#region 事件
		/// <summary>
		/// The narrow, text-less label at the right end of the header opens FrmClose as a modal
		/// dialog.
		/// </summary>
		private void label4_Click(object sender, EventArgs e)
		{
			FrmClose f = new FrmClose();
			f.ShowDialog();
		}

		#endregion

		/// <summary>
		/// Disposes the designer container when disposing is true, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>  
        /// 读取卡驱动
        /// </summary>
        NORTATRO.PELDEZA.Drive.BaseIntf.IReadCard oReader_sbk = null;
        /// <summary>
        /// All four stay null unless Use_V81_Reader_Model is on; ThreadInit then fills them by ref
        /// from the configured model names, and oReader_jkm converts typed or scanned text rather
        /// than reading a card.
        /// </summary>
        NORTATRO.PELDEZA.Drive.BaseIntf.IReadCard oReader_ybk = null;
        NORTATRO.PELDEZA.Drive.BaseIntf.IReadCard oReader_sfz = null;
        NORTATRO.PELDEZA.Drive.BaseIntf.IReadCard oReader_jkm = null;

        /// <summary>
        /// Designer layout: a 124 px header (panel1) docked top, a 150 px message strip (panel4)
        /// docked bottom, and panel3 filling the rest around panel2, which OnResize keeps centered;
        /// the borderless form opens maximized.
        /// </summary>
        private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtHbName = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.numberPad_GZ1 = new NORTATRO.PELDEZA.Self.UserControls.NumberPad();
			this.label3 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.txtMsg = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SteelBlue;
			this.panel1.Controls.Add(this.txtHbName);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1542, 124);
			this.panel1.TabIndex = 1;
			// 
			// txtHbName
			// 
			this.txtHbName.BackColor = System.Drawing.Color.Transparent;
			this.txtHbName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHbName.Font = new System.Drawing.Font("黑体", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtHbName.ForeColor = System.Drawing.Color.LightSeaGreen;
			this.txtHbName.Location = new System.Drawing.Point(0, 0);
			this.txtHbName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.txtHbName.Name = "txtHbName";
			this.txtHbName.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
			this.txtHbName.Size = new System.Drawing.Size(1512, 124);
			this.txtHbName.TabIndex = 354;
			this.txtHbName.Tag = "0";
			this.txtHbName.Text = "evveria";
			this.txtHbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Dock = System.Windows.Forms.DockStyle.Right;
			this.label4.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label4.ForeColor = System.Drawing.Color.LightSeaGreen;
			this.label4.Location = new System.Drawing.Point(1512, 0);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 124);
			this.label4.TabIndex = 355;
			this.label4.Tag = "0";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.LightYellow;
			this.label1.Location = new System.Drawing.Point(20, 34);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(676, 69);
			this.label1.TabIndex = 355;
			this.label1.Tag = "0";
			this.label1.Text = "欢迎使用自助取号机";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel2
			// 
			this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.panel2.Controls.Add(this.numberPad_GZ1);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(12, 11);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1518, 617);
			this.panel2.TabIndex = 357;
			// 
			// numberPad_GZ1
			// 
			this.numberPad_GZ1.BackColor = System.Drawing.Color.Transparent;
			this.numberPad_GZ1.Location = new System.Drawing.Point(17, 129);
			this.numberPad_GZ1.Margin = new System.Windows.Forms.Padding(2);
			this.numberPad_GZ1.Name = "numberPad_GZ1";
			this.numberPad_GZ1.Size = new System.Drawing.Size(682, 477);
			this.numberPad_GZ1.TabIndex = 360;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.ForeColor = System.Drawing.Color.LightYellow;
			this.label3.Location = new System.Drawing.Point(803, 34);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(699, 438);
			this.label3.TabIndex = 359;
			this.label3.Tag = "0";
			this.label3.Text = "自助取号机注意事项：\r\n\r\n1.请扫码、刷卡或手工输入就诊卡号进行取号\r\n\r\n2.请注意拿取打印的小票，并注意查看小票的排队信息\r\n\r\n3.拿到小票后请保持安静，耐心等待叫号\r\n\r\n4.祝您和您的家人身体健康";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.SteelBlue;
			this.panel3.Controls.Add(this.panel2);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 124);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1542, 639);
			this.panel3.TabIndex = 358;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.SteelBlue;
			this.panel4.Controls.Add(this.txtMsg);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 763);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(1542, 150);
			this.panel4.TabIndex = 359;
			// 
			// txtMsg
			// 
			this.txtMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMsg.BackColor = System.Drawing.Color.Transparent;
			this.txtMsg.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtMsg.ForeColor = System.Drawing.Color.LightYellow;
			this.txtMsg.Location = new System.Drawing.Point(12, 16);
			this.txtMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.txtMsg.Name = "txtMsg";
			this.txtMsg.Size = new System.Drawing.Size(1518, 119);
			this.txtMsg.TabIndex = 356;
			this.txtMsg.Tag = "0";
			this.txtMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FrmTakeNumberByReadCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1542, 913);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmTakeNumberByReadCard";
			this.Text = "FrmReportMain";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FrmTakeNumberByReadCard_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
