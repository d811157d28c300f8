/*
 * Runs a maximized, borderless kiosk screen that turns a card read, a scanned code or a keyed-in
 * number into a queue lookup. On load, ThreadInit can create the V8.1 reader modules and then
 * starts a polling background thread for each enabled device, and each thread loops every 500 ms.
 * These listeners share five busy flags and a static lock around device access, and a listener
 * that finds its own flag set skips that pass. Every number they get goes to Ok_Click, which moves
 * to the UI thread, checks the printer, queries the queue service and shows the result dialog
 * modally. The constructor also adds a startup shortcut and deletes a value from the machine-wide
 * Run key.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.Common;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Self.UserControls;
using NORTATRO.PELDEZA.Model;
using Util;
using KanChang.Loger;
using System.IO;
using System.Configuration;
using System.Threading;
using NORTATRO.PELDEZA.Drive.Dev.sfz_sz;
using NORTATRO.PELDEZA.Drive.Dev.sbk1;
using NORTATRO.PELDEZA.Drive.KMY350X;
using NORTATRO.PELDEZA.Drive.MELBELIO;
using NORTATRO.PELDEZA.Self.Help;
using NORTATRO.PELDEZA.Drive.BaseIntf;
using System.Timers;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;

namespace NORTATRO.PELDEZA.Self.Client.VerticalScreen
{
    /// <summary>
    /// Main check-in form. Reader threads, the hardware keypad loop and the on-screen keypad's OK
    /// button all call the same Ok_Click.
    /// </summary>
    public class FrmReportMainVerticalScreen : Form
    {
        private WJPrinter WjPrint = new WJPrinter();
        SelfBFL selfBfl = new SelfBFL();
        public string QueueType = string.Empty;
        public string QueueTypeText = string.Empty;
        PrinterHelper PrinterHelper = new PrinterHelper();
        private Thread _listeningCardNo;
        /// <summary>
        /// _inCardNo, _insbkCard, _inybkCard, _inEHCard and _inCommonCard are busy flags. Each
        /// listener sets all five before it reads and clears all five in finally, so while one
        /// reads or its dialog is open, the others find their own flag set and skip their pass.
        /// </summary>
        private bool _inCardNo = false;
        private Thread _listeningsbkCard;
        private bool _insbkCard = false;
        private Thread _listeningybkCard;
        private bool _inybkCard = false;
        private Thread _listeningCommonCard;
        private bool _inCommonCard = false;
        private Thread _listeningEHCard;
        private bool _inEHCard = false;
        private Thread _listeningPasscode;
        private bool _inPasscode = false;
        private static int _passCodePort = 0;
        private Thread _clearMemory;
        private System.Timers.Timer _clearText = null;
        private bool _isConnectedServer = false;
        /// <summary>
        /// These are the V8.1 reader modules, used when Use_V81_Reader_Model is on. When a module
        /// is null, its listener falls back to a built-in driver, except the common-card listener,
        /// which then reads nothing.
        /// </summary>
        private IReadCard oReader_sbk = null;
        private IReadCard oReader_ybk = null;
        private IReadCard oReader_sfz = null;
        private IReadCard oReader_jkm = null;
        private IReadCard oReader_Common = null;
        private Thread _listeningjzkCard;
        private bool _injzkCard = false;
        private int DepType = -1;
        /// <summary>
        /// This lock is static, so all instances of this form share it. Each V8.1 Init/ReadCard
        /// sequence runs while holding it, and a listener waits at most 3000 ms to get it.
        /// </summary>
        private static object _LockReadCard = new object();       

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label txtHbName;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private NORTATRO.PELDEZA.Self.UserControls.NumberPad numberPad_GZ1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label txtMsg;
        private System.Windows.Forms.Panel panel4;

        /// <summary>
        /// Keeps panel2 centred horizontally and at 20% of the spare height from the top. For a
        /// 1290 x 1200 form and a 1090 x 1083 panel, left is 0.5*200 = 100 and top is 0.2*117 =
        /// 23.4, cut to 23. A panel larger than the form gives negative offsets.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            int left = (int)(0.5 * (this.Width - panel2.Width));
            int top = (int)(0.2 * (this.Height - panel2.Height));
            panel2.Location = new Point(left, top);
        }


        /// <summary>
        /// Turns on double-buffered user painting before the controls are built, then picks the
        /// tips layout and registers the kiosk to start with Windows.
        /// </summary>
        public FrmReportMainVerticalScreen()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();

            // With tips off, the tips label is hidden and the welcome label and keypad move up to
            // fixed points. Otherwise the label is shown, and its text becomes the ReportContent
            // setting only when the ReportTitle setting is non-empty. If ReportTitle is missing,
            // the designer text stays.
            if (Util.GlobalVariables.Self.IsShowTips == 0)
            {
                this.label1.Location = new Point(418, 41);//新改的位置有变
                this.numberPad_GZ1.Location = new Point(418, 105);//新改的位置有变
                this.label3.Visible = false;
            }
            else
            {
                this.label3.Visible = true;
                NameValueCollection configurationAppSettings = System.Configuration.ConfigurationManager.AppSettings;
                string reportTitle = configurationAppSettings["ReportTitle"];
                if (!string.IsNullOrEmpty(reportTitle))
                {
                    this.label3.Text = configurationAppSettings["ReportContent"];
                }
            }

            // This applies only when IsDebug is set; in other cases the form keeps the WinForms
            // default for this setting.
            if (GlobalVariables.Self.IsDebug)
                //在扫码枪线程操作中，想用Label.Text读取信息，如果不加上这行代码会报线程调用出错
                CheckForIllegalCrossThreadCalls = false;
            try
            {
                // The shortcut in the all-users Startup folder is created only if none exists.
                // After that the value is deleted from the machine-wide Run key, and the false
                // argument means a missing value is not an error. Any exception here, such as
                // lacking write access under HKLM, is logged and construction still completes.
                CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), "自助报到机", Application.ExecutablePath);
                RegistryKey Local = Registry.LocalMachine;
                // 要打开的子键 
                RegistryKey key = Local.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                key.DeleteValue("NORTATRO_SelfHelpQueue", false);
                key.Close();
                Local.Close();
            }
            catch (Exception e)
            {
                LogFactory.GetLogger("Error").Error(e.ToString());
            }
        }



        /// <summary>
        /// Forces a full garbage collection and waits for queued finalizers. ThreadInit runs this
        /// once on its own thread, which then ends.
        /// </summary>
        public void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void _clearText_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// 绑定操作方式
        /// </summary>
        public void ThreadInit()
        {
            
            // The modules are created before any listener starts, because the listeners test the
            // oReader_* fields on every pass.
            if (GlobalVariables.Self.Use_V81_Reader_Model)
            {
                ReaderBase.CreateReader(ref oReader_sbk, GlobalVariables.Self.V81_ReaderModelName_For_sbk);
                ReaderBase.CreateReader(ref oReader_ybk, GlobalVariables.Self.V81_ReaderModelName_For_ybk);
                ReaderBase.CreateReader(ref oReader_sfz, GlobalVariables.Self.V81_ReaderModelName_For_sfz);
                ReaderBase.CreateReader(ref oReader_jkm, GlobalVariables.Self.V81_ReaderModelName_For_jkm);
                ReaderBase.CreateReader(ref oReader_Common, GlobalVariables.Self.V81_ReaderModelName_For_Common);               
            }
            // Each listener starts only when its IsShow flag is set. When a flag is off, that
            // device is never polled.
            if (GlobalVariables.Self.IsShowSFZReadCard)
            {
                // Each listener is a background thread with an endless loop, so the process
                // still exits when the form closes.
                _listeningCardNo = new System.Threading.Thread(this._listeningCardIdTimer_Tick) { IsBackground = true };
                _listeningCardNo.Start();
            }
            if (GlobalVariables.Self.IsShowSBKReadCard)
            {
                _listeningsbkCard = new System.Threading.Thread(this._listeningsbkCardTimer_Tick) { IsBackground = true };
                _listeningsbkCard.Start();
            }
            if (GlobalVariables.Self.IsShowYBKReadCard)
            {
                _listeningybkCard = new Thread(this._listeningybkCardTimer_Tick) { IsBackground = true };
                _listeningybkCard.Start();
            }
            if (GlobalVariables.Self.IsShowEHReadCard)
            {
                _listeningEHCard = new Thread(_listeningEHCardTimer_Tick) { IsBackground = true };
                _listeningEHCard.Start();
            }

            if (GlobalVariables.Self.IsShowReadCard_Common_v8_1)
            {
                _listeningCommonCard = new System.Threading.Thread(this._listeningCommonCardTimer_Tick) { IsBackground = true };
                _listeningCommonCard.Start();
            }

            // This thread is not marked as background, but it ends after one collection.
            _clearMemory = new System.Threading.Thread(this.ClearMemory);
            _clearMemory.Start();
        }
        /// <summary>
        /// Polls the V8.1 common reader every 500 ms. With V8.1 off or no common module, a pass
        /// only sets and clears the flags. Result code 1 with an ID number goes to Ok_Click, and
        /// code 1 with an empty number shows a message. Code -1 means no card or a misplaced card
        /// and is only written to the console.
        /// </summary>
        public void _listeningCommonCardTimer_Tick()
        {
            ReaderModel ret_com = new ReaderModel();
            while (true)
            {
                // The if covers the whole try/catch/finally, so a skipped pass neither sets nor
                // clears flags and goes straight to the sleep.
                if (_inCommonCard == false)
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        _inCommonCard = true;
                        string msg_com = "";
                        if (GlobalVariables.Self.Use_V81_Reader_Model && oReader_Common != null)
                        {
                            Console.WriteLine("准备读取社保卡或4442卡或身份证基本信息(读卡模块v8.1)");
                            ret_com = new ReaderModel();
                            // If the lock isn't obtained within 3000 ms, no read happens and
                            // ret_com stays the fresh model made just above, so a result from an
                            // earlier pass is never acted on again.
                            if (Monitor.TryEnter(_LockReadCard, 3000))
                            {
                                try
                                {
                                    oReader_Common.Init(ref msg_com, "");
                                    ret_com = oReader_Common.ReadCard("");
                                }
                                finally
                                {
                                    Monitor.Exit(_LockReadCard);
                                }
                            }
                            if (ret_com.ResultCode == 1)
                            {
                                Console.WriteLine("社保卡或4442卡或身份证基本信息读取成功！(读卡模块v8.1)" + ret_com.Name + ":" + ret_com.IDCardNo);
                                if (!string.IsNullOrEmpty(ret_com.IDCardNo))
                                {
                                    // Ok_Click blocks until the result dialog closes, and the
                                    // flags stay set until finally, so no other listener reads
                                    // meanwhile. The lock itself was already released before this
                                    // call.
                                    Ok_Click(ret_com.IDCardNo);
                                }
                                else
                                {
                                    txtMsg.Text = "读取的卡为空值";
                                }
                            }
                            else if (ret_com.ResultCode == -1)
                            {
                                Console.WriteLine("读取卡失败，没有检测到有卡或插卡的位置不对！");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged with a timestamp and the method name, and the loop
                        // carries on. The finally clears every flag, so one failed pass does not
                        // leave the other listeners skipping for good.
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine +
                            "错误内容:" + MethodInfo.GetCurrentMethod().Name + "() " + ex.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Polls the ID-card reader every 500 ms. Without V8.1 or an sfz module, it uses the
        /// YinanCardReader driver and acts only on a non-empty cardId. Otherwise it runs Init,
        /// ReadCard and Destory on the module under the shared lock and acts on result code 1.
        /// </summary>
        public void _listeningCardIdTimer_Tick()
        {
            string msg = string.Empty;
            ReaderModel ret = new ReaderModel();
            while (true)
            {
                if (_inCardNo == false)
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        _inCommonCard = true;

                        if (GlobalVariables.Self.Use_V81_Reader_Model == false || oReader_sfz == null)
                        {
                            Console.WriteLine("准备读取身份证基本信息");
                            // A new driver and result struct are made on every pass, so nothing
                            // read in an earlier pass is carried over.
                            YinanCardReader.PERSONINFOW personInfo = new YinanCardReader.PERSONINFOW();
                            string GAInfo = string.Empty;
                            YinanCardReader YNReader = new YinanCardReader();
                            YNReader.ReadCard(out personInfo, out GAInfo, 1001);
                            if (!string.IsNullOrEmpty(personInfo.cardId))
                            {
                                Console.WriteLine("身份证基本信息读取成功！" + personInfo.cardId);
                                Ok_Click(personInfo.cardId);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取身份证基本信息(读卡模块v8.1)");
                            ret = new ReaderModel();
                            // Init, ReadCard and Destory all run while the lock is held, so no
                            // other V8.1 listener opens a reader in between. A lock wait over 3000
                            // ms skips the read for this pass.
                            if (Monitor.TryEnter(_LockReadCard, 3000))
                            {
                                try
                                {
                                    oReader_sfz.Init(ref msg, "");
                                    ret = oReader_sfz.ReadCard("");
                                    oReader_sfz.Destory(ref msg, "");
                                }
                                finally
                                {
                                    Monitor.Exit(_LockReadCard);
                                }
                            }
                            // Only result code 1 leads to a lookup. Other codes end the pass with
                            // no message on screen.
                            if (ret.ResultCode == 1)
                            {
                                Console.WriteLine("身份证基本信息读取成功！(读卡模块v8.1)" + ret.IDCardNo);
                                Ok_Click(ret.IDCardNo);
                            }

                        }
                    }
                    catch (Exception e)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine +
                            "错误内容:" + e.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Social security card listener, following the ID-card listener's pattern. The built-in
        /// sbkReader returns a card number directly, and any non-empty value is looked up.
        /// </summary>
        public void _listeningsbkCardTimer_Tick()
        {
            string msg = string.Empty;
            ReaderModel ret = new ReaderModel();
            while (true)
            {
                if (_insbkCard == false)
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        _inCommonCard = true;

                        // The built-in path is used when V8.1 is off or no sbk module was created.
                        if (GlobalVariables.Self.Use_V81_Reader_Model == false || oReader_sbk == null)
                        {
                            Console.WriteLine("准备读取社保卡内基本信息");
                            sbkReader sbtReader = new sbkReader();
                            string cardNumber = sbtReader.ReadCard();

                            if (!string.IsNullOrEmpty(cardNumber))
                            {
                                Console.WriteLine("读取社保卡内基本信息成功！" + cardNumber);
                                Ok_Click(cardNumber);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取社保卡内基本信息(读卡模块v8.1)");
                            ret = new ReaderModel();
                            if (Monitor.TryEnter(_LockReadCard, 3000))
                            {
                                try
                                {
                                    oReader_sbk.Init(ref msg, "");
                                    ret = oReader_sbk.ReadCard("");
                                    oReader_sbk.Destory(ref msg, "");
                                }
                                finally
                                {
                                    Monitor.Exit(_LockReadCard);
                                }
                            }

                            if (ret.ResultCode == 1)
                            {
                                Console.WriteLine("读取社保卡内基本信息成功！(读卡模块v8.1)" + ret.IDCardNo);
                                Ok_Click(ret.IDCardNo);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine +
"错误内容:" + e.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Medical insurance card listener. Its built-in Mwic_32_Dev driver returns a record split
        /// by '|' rather than a bare number.
        /// </summary>
        public void _listeningybkCardTimer_Tick()
        {
            string msg = string.Empty;
            ReaderModel ret = new ReaderModel();
            while (true)
            {
                if (_inybkCard == false)
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        _inCommonCard = true;

                        if (GlobalVariables.Self.Use_V81_Reader_Model == false || oReader_ybk == null)
                        {
                            Console.WriteLine("准备读取医保卡内基本信息");

                            Mwic_32_Dev mwic = new Mwic_32_Dev();
                            string cardNumber = mwic.ReadCardInfo();

                            if (!string.IsNullOrEmpty(cardNumber))
                            {
                                Console.WriteLine("读取医保卡内基本信息成功！" + cardNumber);
                                // Takes the fourth field, so a record "a|b|c|123456|d" gives
                                // "123456". A record with fewer than four fields throws
                                // IndexOutOfRangeException, which the catch below logs.
                                cardNumber = cardNumber.Split('|')[3];
                                Console.WriteLine("医保卡读取成功！卡号为：" + cardNumber);
                                Ok_Click(cardNumber);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取医保卡内基本信息(读卡模块v8.1)");
                            ret = new ReaderModel();
                            if (Monitor.TryEnter(_LockReadCard, 3000))
                            {
                                try
                                {
                                    oReader_ybk.Init(ref msg, "");
                                    ret = oReader_ybk.ReadCard("");
                                    oReader_ybk.Destory(ref msg, "");
                                }
                                finally
                                {
                                    Monitor.Exit(_LockReadCard);
                                }
                            }

                            if (ret.ResultCode == 1)
                            {
                                Console.WriteLine("读取医保卡内基本信息成功！(读卡模块v8.1)" + ret.IDCardNo);
                                Ok_Click(ret.IDCardNo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine +
                            "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Polls the keypad text box every 500 ms and treats any text in it as an electronic health
        /// code, whether a scanner or the keypad put it there.
        /// </summary>
        public void _listeningEHCardTimer_Tick()
        {
            string msg = string.Empty;
            ReaderModel ret = new ReaderModel();
            while (true)
            {
                if (_inEHCard == false)
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        _inCommonCard = true;

                        // The QR scanner and the keypad both fill this box, so a lookup runs only
                        // while it holds text. A code that gives a card number is cleared once
                        // it has been handled, so it is not looked up again.
                        string QRCode = numberPad_GZ1.maskTextBox1.Text;
                        string msgJKM = null;

                        // An empty box means there is nothing to look up, but the pass still sets
                        // and clears every flag.
                        if (QRCode.Length > 0)
                        {
                            // The built-in ECard turns the code into a card number. The V8.1
                            // module is given the code itself as the ReadCard argument.
                            if (GlobalVariables.Self.Use_V81_Reader_Model == false || oReader_jkm == null)
                            {
                                Console.WriteLine("准备读取电子健康码内基本信息");
                                global::ElectronicHealthCard.ECard EHCard = new global::ElectronicHealthCard.ECard();
                                string cardNumber = EHCard.getCardNo(QRCode);

                                if (!string.IsNullOrEmpty(cardNumber))
                                {
                                    Console.WriteLine("读取电子健康码内基本信息成功！" + cardNumber);
                                    Ok_Click(cardNumber);
                                    // Clear runs on the UI thread through Invoke because this is a
                                    // background thread. It runs after Ok_Click returns, which is
                                    // after the dialog has closed. While the lookup yields no
                                    // number, the same text is tried again every 500 ms until it
                                    // works or the box is cleared.
                                    Invoke((MethodInvoker)numberPad_GZ1.maskTextBox1.Clear);
                                }
                            }
                            else
                            {
                                Console.WriteLine("准备读取电子健康码内基本信息(读卡模块v8.1)");
                                ret = new ReaderModel();
                                if (Monitor.TryEnter(_LockReadCard, 3000))
                                {
                                    try
                                    {
                                        oReader_jkm.Init(ref msg, "");
                                        // The code goes through the shared lock like a card read,
                                        // so it waits while another V8.1 reader is in use.
                                        ret = oReader_jkm.ReadCard(QRCode);
                                        oReader_jkm.Destory(ref msg, "");
                                    }
                                    finally
                                    {
                                        Monitor.Exit(_LockReadCard);
                                    }
                                }

                                if (ret.ResultCode == 1)
                                {
                                    Console.WriteLine("读取电子健康码内基本信息成功！！(读卡模块v8.1)卡号为：" + ret.IDCardNo);
                                    Ok_Click(ret.IDCardNo);
                                    Invoke((MethodInvoker)numberPad_GZ1.maskTextBox1.Clear);
                                }


                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine +
                            "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Creates a .lnk file through the Windows Script Host COM object, creating the directory
        /// first if needed. An existing file at that path is left as it is, even if it points
        /// elsewhere, and the method still returns true. Any exception returns false instead of
        /// being thrown.
        /// </summary>
        public static bool CreateShortcut(string directory, string shortcutName, string targetPath,
            string description = null, string iconLocation = null)
        {
            try
            {
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
                if (!File.Exists(shortcutPath))
                {
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);
                    shortcut.TargetPath = targetPath;
                    shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);
                    shortcut.WindowStyle = 1; // 1 - Normal window, 3 - Maximized, 7 - Minimized
                    shortcut.Description = description;
                    // A blank or missing iconLocation makes the shortcut use the target
                    // executable's own icon.
                    shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation;
                    shortcut.Save();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Removes &lt;shortcutName&gt;.lnk from directory. A missing directory or a missing file
        /// simply ends the call.
        /// </summary>
        private void DeleteShortcut(string directory, string shortcutName, string targetPath)
        {
            if (!Directory.Exists(directory)) return;
            string shortcutPath = Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
            if (System.IO.File.Exists(@shortcutPath))
            {
                File.Delete(shortcutPath);
            }
        }

        /// <summary>
        /// 卡号监听
        /// </summary>
        public void CardNo()
        {
            #region 医保卡 社保卡
            // Tries the medical insurance card first and reads the social security card only when
            // that read returns nothing, so at most one lookup happens per pass. The loop runs a
            // pass only while _inCardNo is clear and sets no flag of its own.
            Console.WriteLine("CardNo");
            while (true)
            {
                if (_inCardNo == false)
                    try
                    {
                        #region 读取医保卡信息
                        Console.WriteLine("准备读取医保卡内基本信息");
                        #region 读取医保卡卡号
                        Mwic_32_Dev mwic = new Mwic_32_Dev();
                        string cardNumber = mwic.ReadCardInfo();

                        if (!string.IsNullOrEmpty(cardNumber))
                        {
                            Console.WriteLine("医保卡读取成功！解密后为：" + cardNumber);
                            // Same record layout as the medical card listener: the fourth '|'
                            // field is the card number.
                            cardNumber = cardNumber.Split('|')[3];
                            Console.WriteLine("医保卡读取成功！卡号为：" + cardNumber);
                            #region 自动输入卡号
                            Ok_Click(cardNumber);
                            #endregion
                        }
                        #endregion
                        else
                        {
                            #region 读取社保卡
                            Console.WriteLine("准备读取社保卡内基本信息");
                            System.Text.StringBuilder cardYBNo = new System.Text.StringBuilder(2048);
                            System.Text.StringBuilder cardMessage = new System.Text.StringBuilder(2048);
                            System.Text.StringBuilder psnMessage = new System.Text.StringBuilder(2048);
                            // The DC_SSSE32 call fills three 2048-character buffers. Only the
                            // first is parsed, and the second is only written to the console.
                            if (NORTATRO.PELDEZA.Drive.DC_SSSE32.DC_SSSE32_Dev.ReadCardInfo(cardYBNo, cardMessage, psnMessage, "AUTO"))
                            {
                                cardNumber = cardYBNo.ToString();
                                Console.WriteLine("社保卡内基本信息1：" + cardNumber);
                                Console.WriteLine("社保卡内基本信息2：" + cardMessage.ToString());
                                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                                // With XmlResolver set to null, loading the card data never
                                // fetches external entities or DTDs.
                                xmlDoc.XmlResolver = null;
                                // Every "1001" in the text becomes "c", and the next line looks up
                                // the element named c. If there is none, SelectSingleNode returns
                                // null, ChildNodes throws and the catch logs it.
                                cardNumber = cardNumber.Replace("1001", "c");
                                xmlDoc.LoadXml(cardNumber);
                                XmlNodeList nodes = xmlDoc.SelectSingleNode("c").ChildNodes;
                                foreach (XmlNode node in nodes)
                                {
                                    // The number is the text of the first child of the first 卡号
                                    // element, and the loop stops there, so later 卡号 elements are
                                    // ignored.
                                    if (node.Name == "卡号")
                                    {
                                        cardNumber = node.FirstChild.Value;
                                        Console.WriteLine("社保卡读取成功！卡号为：" + cardNumber);
                                        #region 自动输入卡号
                                        Ok_Click(cardNumber);
                                        #endregion
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine +
                            "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        _inPasscode = false;
                    }
                Thread.Sleep(500);
            }
            #endregion
        }


        /// <summary>
        /// 扫描枪监听
        /// </summary>
        public void Passcode()
        {
            // Drives the KMY350X keypad. The outer loop opens the port whenever PortStatus is
            // false and enables the keypad, and the inner loop polls key presses while the port is
            // open. Enter and Esc close the port, which ends the inner loop once PortStatus goes
            // false, so the next outer pass opens it again. An exception is logged, the port is
            // closed and the loop restarts with no delay.
            while (true)
            {
                try
                {
                    if (!KMY350X_Dev.PortStatus) KMY350X_Dev.OpenPort(1, 9600);
                    KMY350X_Dev.KeyboardControl(0x02);
                    while (KMY350X_Dev.PortStatus)
                    {
                        StringBuilder sb = new StringBuilder();
                        // A return of 0 means a key was read into sb. Any other return skips to
                        // the next poll without waiting.
                        if (KMY350X_Dev.ScoutKeyPress(sb) == 0)
                        {
                            // A key arrives as two hex digits, so "3A" becomes byte 58. Any other
                            // length, including an empty string, is treated as byte 0.
                            byte keyValue = sb.ToString().Length != 2 ? Convert.ToByte("00", 16) : Convert.ToByte(sb.ToString(), 16);
                            switch (keyValue)
                            {
                                // Digit keys append to the same box the health-code listener
                                // reads, so typed digits can be looked up by that listener before
                                // Enter is pressed.
                                case (byte)KeyCode.Num0:
                                    numberPad_GZ1.maskTextBox1.Text += "0";
                                    break;
                                case (byte)KeyCode.Num1:
                                    numberPad_GZ1.maskTextBox1.Text += "1";
                                    break;
                                case (byte)KeyCode.Num2:
                                    numberPad_GZ1.maskTextBox1.Text += "2";
                                    break;
                                case (byte)KeyCode.Num3:
                                    numberPad_GZ1.maskTextBox1.Text += "3";
                                    break;
                                case (byte)KeyCode.Num4:
                                    numberPad_GZ1.maskTextBox1.Text += "4";
                                    break;
                                case (byte)KeyCode.Num5:
                                    numberPad_GZ1.maskTextBox1.Text += "5";
                                    break;
                                case (byte)KeyCode.Num6:
                                    numberPad_GZ1.maskTextBox1.Text += "6";
                                    break;
                                case (byte)KeyCode.Num7:
                                    numberPad_GZ1.maskTextBox1.Text += "7";
                                    break;
                                case (byte)KeyCode.Num8:
                                    numberPad_GZ1.maskTextBox1.Text += "8";
                                    break;
                                case (byte)KeyCode.Num9:
                                    numberPad_GZ1.maskTextBox1.Text += "9";
                                    break;
                                case (byte)KeyCode.Clear:
                                    numberPad_GZ1.maskTextBox1.Text = string.Empty;
                                    break;
                                case (byte)KeyCode.Del:
                                    numberPad_GZ1.maskTextBox1.Text += ".";
                                    break;
                                case (byte)KeyCode.Enter:
                                    KMY350X_Dev.KeyboardControl(1);
                                    KMY350X_Dev.ClosePort();
                                    // The port is already closed when this runs. Ok_Click blocks
                                    // until its dialog closes, so key polling stops until then.
                                    Ok_Click(numberPad_GZ1.maskTextBox1.Text);
                                    numberPad_GZ1.SetFocus(0);
                                    break;
                                case (byte)KeyCode.Up:
                                // Up and Down are read and ignored.
                                case (byte)KeyCode.Down:
                                    break;
                                // Esc drops the typed text without a lookup and closes the port,
                                // as Enter does.
                                case (byte)KeyCode.Esc:
                                    KMY350X_Dev.KeyboardControl(1);
                                    KMY350X_Dev.ClosePort();
                                    numberPad_GZ1.maskTextBox1.Text = string.Empty;
                                    numberPad_GZ1.SetFocus(0);
                                    break;
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // Closing the port here makes the outer loop reopen it on the next pass.
                    KanChang.Loger.LogFactory.GetLogger("Error").Error(e.ToString());
                    KMY350X_Dev.ClosePort();
                }
            }
        }

        //资格校验
        private bool Ok_Click(string cardNo)
        {
            // A reader thread hands the number to the UI thread, which owns the labels and the
            // dialog, and waits there until the dialog closes.
            if (InvokeRequired)
                return (bool)Invoke(new Func<string, bool>(Ok_Click), cardNo);
            // The printer check runs only when IsShowPrint is set. A failed check shows its
            // message and returns false before any queue query is made.
            if (GlobalVariables.Self.IsShowPrint)
            {
                var state = PrinterHelper.getPrintState();
                if (!state.IsSuccess)
                {
                    txtMsg.Text = state.Msg;
                    return false;
                }
            }

            // An empty SelfDepID queries every department as "All". The card number is sent as
            // PatiInfoID.
            var m = selfBfl.GetSelfQueue(new NORTATRO.PELDEZA.Model.Param()
            {
                DepartmentID = string.IsNullOrEmpty(GlobalVariables.Self.SelfDepID) ? "All" : GlobalVariables.Self.SelfDepID,
                PatiInfoID = cardNo
            });
            if (m.IsSuccess)
            {
                txtMsg.Text = string.Empty;
                // A successful query with no rows clears the message and returns true without
                // opening anything.
                if (m.Rows != null && m.Rows.Count != 0)
                {
                    var frm = new FrmReportMessgeVerticalScreen(m.Rows, m.Info, cardNo);
                    // If the new dialog is already disposed, nothing is shown.
                    if (!frm.IsDisposed)
                    {
                        //传递卡号（读卡器）或输入数据（输入框）
                        frm.InData = numberPad_GZ1.maskTextBox1.Text;
                        frm.ShowDialog();
                    }
                }
            }
            else
            {
                // A failed query shows the service's message in the message label.
                txtMsg.Text = m.Msg;
            }

            // The result reports whether the query succeeded, not whether any rows were found.
            return m.IsSuccess;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmReportMainVerticalScreen_Load(object sender, EventArgs e)
        {
            //获取医院名称
            txtHbName.Text = GlobalVariables.Self.HospitalName;
            // The keypad's OK button is attached before ThreadInit starts the reader threads.
            numberPad_GZ1.OkBtnClick += this.Ok_Click;
            ThreadInit();

            // This is a one-shot timer: with AutoReset false, Elapsed fires once, 7000 ms after
            // Enabled is set, on a thread-pool thread.
            _clearText = new System.Timers.Timer();
            _clearText.Interval = 7000;
            _clearText.AutoReset = false;
            _clearText.Enabled = true;
            _clearText.Elapsed += new System.Timers.ElapsedEventHandler(_clearText_Elapsed);
        }

        private void label4_Click(object sender, EventArgs e)
        {
            // Shows FrmClose modally when the narrow label on the header's right side is clicked.
            FrmClose frmClose = new FrmClose();
            frmClose.ShowDialog();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Closing this form ends the background listener threads with it, because they are
        /// background threads.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container, then the base form.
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
        /// Designer layout for a 1090 x 1100 client area, shown maximized with no border. A
        /// 136-pixel header panel holds the hospital name and a narrow clickable label, and a
        /// 17-pixel panel sits at the bottom. The filling middle panel holds the tips label, the
        /// keypad with its welcome label, and the message label.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtHbName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.numberPad_GZ1 = new NORTATRO.PELDEZA.Self.UserControls.NumberPad();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMsg = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.LightYellow;
            this.label3.Location = new System.Drawing.Point(45, 163);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1004, 609);
            this.label3.TabIndex = 359;
            this.label3.Tag = "0";
            this.label3.Text = "自助报到机注意事项：\r\n\r\n1.请扫码、刷卡或手工输入就诊卡号进行报到\r\n\r\n2.请注意提示信息进行操作\r\n\r\n3.报到后排队如遇高峰期请您耐心进行等待\r\n\r\n4.祝您和您的家人身体健康";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.txtHbName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 136);
            this.panel1.TabIndex = 360;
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
            this.txtHbName.Size = new System.Drawing.Size(1060, 136);
            this.txtHbName.TabIndex = 354;
            this.txtHbName.Tag = "0";
            this.txtHbName.Text = "示例医院";
            this.txtHbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Font = new System.Drawing.Font("黑体", 38.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.label4.Location = new System.Drawing.Point(1060, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 136);
            this.label4.TabIndex = 355;
            this.label4.Tag = "0";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 1083);
            this.panel3.TabIndex = 361;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 1083);
            this.panel2.TabIndex = 357;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1542, 356);
            this.panel6.TabIndex = 362;
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(0, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1100, 637);
            this.panel7.TabIndex = 363;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.numberPad_GZ1);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.txtMsg);
            this.panel5.Location = new System.Drawing.Point(0, 859);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1100, 814);
            this.panel5.TabIndex = 361;
            // 
            // numberPad_GZ1
            // 
            this.numberPad_GZ1.BackColor = System.Drawing.Color.Transparent;
            this.numberPad_GZ1.ForeColor = System.Drawing.Color.Transparent;
            this.numberPad_GZ1.Location = new System.Drawing.Point(161, 186);
            this.numberPad_GZ1.Margin = new System.Windows.Forms.Padding(2);
            this.numberPad_GZ1.Name = "numberPad_GZ1";
            this.numberPad_GZ1.Padding = new System.Windows.Forms.Padding(10);
            this.numberPad_GZ1.Size = new System.Drawing.Size(682, 477);
            this.numberPad_GZ1.TabIndex = 360;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.LightYellow;
            this.label1.Location = new System.Drawing.Point(230, 77);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(539, 64);
            this.label1.TabIndex = 355;
            this.label1.Tag = "0";
            this.label1.Text = "欢迎使用自助报到机";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMsg
            // 
            this.txtMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMsg.BackColor = System.Drawing.Color.Transparent;
            this.txtMsg.Font = new System.Drawing.Font("黑体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMsg.ForeColor = System.Drawing.Color.LightYellow;
            this.txtMsg.Location = new System.Drawing.Point(2, 737);
            this.txtMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(1096, 77);
            this.txtMsg.TabIndex = 356;
            this.txtMsg.Tag = "0";
            this.txtMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 1083);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1090, 17);
            this.panel4.TabIndex = 362;
            // 
            // FrmReportMainVerticalScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 1100);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmReportMainVerticalScreen";
            this.Text = "FrmReportMainVerticalScreen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmReportMainVerticalScreen_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
