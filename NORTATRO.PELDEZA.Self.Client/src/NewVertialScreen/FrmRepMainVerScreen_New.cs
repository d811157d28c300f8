/*
 * Runs a self-service check-in screen. It watches several card readers and a keypad on worker
 * threads, and it also takes numbers typed on an on-screen pad. Each source ends in Ok_Click,
 * which moves to the UI thread, checks the printer, asks SelfBFL for the person's queue entries
 * and shows them in a modal window. The listener threads start from ThreadInit during Load. Each
 * loops every 500 ms. They share a set of busy flags, so only one device is read at a time, and
 * v8.1 readers also take a static lock. The constructor sets the layout and registers the program
 * to start at logon.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using NORTATRO.PELDEZA.Drive.MELBELIO;
using NORTATRO.PELDEZA.Drive.DC_SSSE32;
using KanChang.Loger;
using System.Configuration;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Drive.KMY350X;
using Util;
using System.Xml;
using NORTATRO.PELDEZA.Model;
using ElectronicHealthCard;
using NORTATRO.PELDEZA.Drive.Dev.sbk1;

namespace NORTATRO.PELDEZA.Self.Client.NewVertialScreen
{
    /// <summary>
    /// Every reader loop, the keypad loop and the number pad lead into Ok_Click, so that method is
    /// the one place where a card number becomes a queue lookup and a result window.
    /// </summary>
    public class FrmRepMainVerScreen_New : Form
    {
        /// <summary>
        /// 背景
        /// </summary>
        Image backgroundImage;
        #region 定义各个种类卡阅读类对象的线程与资源锁
        private Help.WJPrinter WjPrint = new Help.WJPrinter();
        /// <summary>
        /// Does the queue lookup in Ok_Click. One instance serves every call, and every call runs
        /// on the UI thread after Ok_Click marshals to it.
        /// </summary>
        private SelfBFL selfBfl = new SelfBFL();
        private static int _passCodePort = 0;
        private Thread _listeningCardNo;
        private Thread _listeningsbkCard;
        private Thread _listeningybkCard;
        private Thread _listeningCommonCard;
        private Thread _listeningEHCard;
        private Thread _listeningPasscode;
        private Thread _clearMemory;
        /// <summary>
        /// Static, so every instance of this form shares it. Each v8.1 read holds it from Init
        /// through ReadCard, and through Destory where that is called, so two v8.1 devices never
        /// read at the same moment. A listener waits at most 3000 ms for it and otherwise skips
        /// that read.
        /// </summary>
        private static object _LockReadCard = new object();
        public string QueueType = string.Empty;
        public string QueueTypeText = string.Empty;
        Thread _listeningjzkCard;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label clockLabel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label weekLabel;
        private System.Windows.Forms.Label yearLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label txtMsg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private UserControls.NewControls.NumberPad_New numberPad_GZ1;
        private Help.PrinterHelper PrinterHelper = new Help.PrinterHelper();
        /// <summary>
        /// Busy flags. Each listener checks only its own flag. On entry it sets all five
        /// (_inCardNo, _insbkCard, _inybkCard, _inEHCard, _inCommonCard) and clears all five in its
        /// finally block. While one device is being read, the other listeners therefore skip their
        /// rounds and sleep another 500 ms.
        /// </summary>
        private bool _inCardNo = false;
        private bool _insbkCard = false;
        private bool _inybkCard = false;
        private bool _inCommonCard = false;
        private bool _inEHCard = false;
        private bool _inPasscode = false;
        /// <summary>
        /// Created in Load as a one-shot timer that raises _clearText_Elapsed 7000 ms after
        /// start-up.
        /// </summary>
        private System.Timers.Timer _clearText = null;
        private bool _isConnectedServer = false;
        /// <summary>
        /// ThreadInit fills these only when Use_V81_Reader_Model is set. A listener whose reader is
        /// null uses its older device path instead. The common listener has no older path and then
        /// reads nothing.
        /// </summary>
        private Drive.BaseIntf.IReadCard oReader_sbk = null;
        private Drive.BaseIntf.IReadCard oReader_ybk = null;
        private Drive.BaseIntf.IReadCard oReader_sfz = null;
        private Drive.BaseIntf.IReadCard oReader_jkm = null;
        private Drive.BaseIntf.IReadCard oReader_Common = null;
        #endregion

        private bool _injzkCard = false;

        /// <summary>
        /// timer1_Tick indexes this by DayOfWeek, so it must keep exactly seven entries with Sunday
        /// first.
        /// </summary>
        string[] Day = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
        int DepType = -1;
        private System.ComponentModel.IContainer components = null;
        public FrmRepMainVerScreen_New()
        {
            // Together these three styles make the form paint into an off-screen buffer, which
            // avoids flicker when the stretched background image is redrawn.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();

            #region 检测注意事项是否需要显示
            // IsShowTips 0 hides the notice label and moves the welcome label and the pad to fixed
            // positions near the top of panel2. Any other value keeps the designer layout and
            // shows the notice.
            if (Util.GlobalVariables.Self.IsShowTips == 0)
            {
                this.label1.Location = new Point(418, 41);
                this.numberPad_GZ1.Location = new Point(418, 105);
                this.label3.Visible = false;
            }
            else
            {
                this.label3.Visible = true;
                System.Collections.Specialized.NameValueCollection settings = ConfigurationManager.AppSettings;
                #region 屏蔽公告
                // ReportTitle only decides whether to change the notice: when it is non-empty the
                // label shows ReportContent; when it is missing or empty the designer text stays.
                // The title itself is never displayed.
                string title = settings["ReportTitle"];
                if (!string.IsNullOrEmpty(title))
                {
                    this.label3.Text = settings["ReportContent"];
                }
                #endregion
            }

            #endregion
            // In debug mode this turns off, for the whole process, the WinForms check that throws
            // when a control is used from a thread other than the one that created it.
            if (Util.GlobalVariables.Self.IsDebug)
                Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                // Adds a shortcut in the all-users startup folder so the program starts at logon,
                // then removes the old Run value under HKLM. DeleteValue with false does not throw
                // when the value is absent. CreateShortcut swallows its own errors, so failures
                // that reach the catch below come mostly from the registry calls, for example when
                // the process lacks rights to HKLM.
                CreateShortcut(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonStartup), "自助报到机", Application.ExecutablePath);
                Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey skey = rKey.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                skey.DeleteValue("NORTATRO_SelfHelpQueue", false);
                skey.Close();
                rKey.Close(); 
            }
            catch (Exception E)
            {
                // The error is only logged, so the form still opens when the startup registration
                // fails.
                LogFactory.GetLogger("Error").Error(E.ToString());
            }
        }
        /// <summary>
        /// 重置大小
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Centres panel2 horizontally and places it a fifth of the way down the spare height.
            // With a 1920 x 1080 window and a 1350 x 900 panel, left = (int)(0.5 * 570) = 285 and
            // top = (int)(0.2 * 180) = 36. When the panel is larger than the window, both values
            // become negative.
            int _left = (int)(0.5 * (Width - panel2.Width));
            int _top = (int)(0.2 * (Height - panel2.Height));
            panel2.Location = new Point(_left, _top);
        }
        /// <summary>
        /// 回收内存
        /// </summary>
        public void ClearMemory()
        {
            // Collects, then blocks until pending finalizers have run, so objects that free
            // resources in finalizers are gone before the call returns. ThreadInit runs this once
            // on its own thread at start-up.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
        private void _clearText_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }
        /// <summary>
        /// 初始化线程
        /// </summary>
        public void ThreadInit()
        {
            // In v8.1 mode each reader is built by the model name held in settings and handed back
            // through the ref argument. The listener of a reader left null falls back to its older
            // path.
            if (GlobalVariables.Self.Use_V81_Reader_Model)
            {
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_sbk, GlobalVariables.Self.V81_ReaderModelName_For_sbk);
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_ybk, GlobalVariables.Self.V81_ReaderModelName_For_ybk);
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_sfz, GlobalVariables.Self.V81_ReaderModelName_For_sfz);
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_jkm, GlobalVariables.Self.V81_ReaderModelName_For_jkm);
                NORTATRO.PELDEZA.Drive.BaseIntf.ReaderBase.CreateReader(ref oReader_Common, GlobalVariables.Self.V81_ReaderModelName_For_Common);
            }
            // A thread is started only for each reader type turned on in the settings. Each one
            // loops forever with a 500 ms pause, in the background so the process can exit.
            if (Util.GlobalVariables.Self.IsShowSFZReadCard)
            {
                _listeningCardNo = new Thread(_listeningCardIdTimer_Tick) { IsBackground = true };
                _listeningCardNo.Start();
            }
            if (Util.GlobalVariables.Self.IsShowSBKReadCard)
            {
                _listeningsbkCard = new Thread(_listeningsbkCardTimer_Tick) { IsBackground = true };
                _listeningsbkCard.Start();
            }
            if (Util.GlobalVariables.Self.IsShowYBKReadCard)
            {
                _listeningybkCard = new Thread(_listeningybkCardTimer_Tick) { IsBackground = true };
                _listeningybkCard.Start();
            }
            if (Util.GlobalVariables.Self.IsShowEHReadCard)
            {
                _listeningEHCard = new Thread(_listeningEHCardTimer_Tick) { IsBackground = true };
                _listeningEHCard.Start();
            }
            if (Util.GlobalVariables.Self.IsShowReadCard_Common_v8_1)
            {
                _listeningCommonCard = new Thread(_listeningCommonCardTimer_Tick) { IsBackground = true };
                _listeningCommonCard.Start();
            }
            // Runs ClearMemory once. Unlike the listeners, this thread is not marked background,
            // but it ends as soon as the collection finishes.
            _clearMemory = new Thread(ClearMemory);
            _clearMemory.Start();
        }

        /// <summary>
        /// Polls the v8.1 common reader every 500 ms. This listener has no older device path: with
        /// v8.1 off, or with no common reader, a round only sets and clears the busy flags. Only a
        /// result code of 1 with a non-empty ID number reaches Ok_Click. Code -1 is printed, and
        /// other codes are ignored.
        /// </summary>
        public void _listeningCommonCardTimer_Tick()
        {
            Drive.BaseIntf.ReaderModel rm = new NORTATRO.PELDEZA.Drive.BaseIntf.ReaderModel();
            while (true)
            {
                if (!_inCommonCard)
                {
                    string strErrMsg = "";
                    try
                    {
                        _inCardNo = true;
                        _insbkCard = true;
                        _inybkCard = true;
                        _inEHCard = true;
                        _inCommonCard = true;
                        if (Util.GlobalVariables.Self.Use_V81_Reader_Model && oReader_Common != null)
                        {
                            Console.WriteLine("准备读取社保卡或4442卡或身份证基本信息(读卡模块v8.1)");
                            // A fresh model each round means a result from an earlier round is
                            // never acted on when the lock is not taken in time.
                            rm = new Drive.BaseIntf.ReaderModel();
                            // Waits up to 3000 ms for the shared lock. On timeout the read is
                            // skipped and rm keeps the fresh model built above. The finally
                            // releases the lock even when Init or ReadCard throws, and the outer
                            // catch then logs the exception.
                            if (Monitor.TryEnter(_LockReadCard, 3000))
                            {
                                try
                                {
                                    oReader_Common.Init(ref strErrMsg, "");
                                    rm = oReader_Common.ReadCard("");
                                }
                                finally
                                {
                                    Monitor.Exit(_LockReadCard);
                                }
                            }
                            if (rm.ResultCode == 1)
                            {
                                Console.WriteLine("社保卡或4442卡或身份证基本信息读取成功！(读卡模块v8.1)" + rm.Name + ":" + rm.IDCardNo);
                                if (!string.IsNullOrEmpty(rm.IDCardNo))
                                {
                                    Ok_Click(rm.IDCardNo);
                                }
                                else
                                {
                                    // Covers a read that succeeded but carried no ID number.
                                    txtMsg.Text = "读取的卡为空值";
                                }
                            }
                            else if (rm.ResultCode == -1)
                            {
                                Console.WriteLine("读取卡失败，没有检测到有卡或插卡的位置不对！");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in a round is logged with a microsecond timestamp and the
                        // method name. The finally then clears the flags and the loop goes on.
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine +
                           "错误内容:" + System.Reflection.MethodBase.GetCurrentMethod().Name + "() " + ex.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Polls the sfz reader every 500 ms. With v8.1 off, or with no sfz reader, it uses
        /// YinanCardReader directly. Otherwise it runs oReader_sfz through Init, ReadCard and
        /// Destory while holding the shared lock.
        /// </summary>
        public void _listeningCardIdTimer_Tick()
        {
            string strErrMsg = string.Empty;
            Drive.BaseIntf.ReaderModel rm = new NORTATRO.PELDEZA.Drive.BaseIntf.ReaderModel();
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
                        _inCommonCard = true;

                        //读取身份证
                        if (!Util.GlobalVariables.Self.Use_V81_Reader_Model || oReader_sfz == null) //原有的三方读卡器动态库的方式读卡
                        {
                            Console.WriteLine("准备读取身份证基本信息");
                            // A new reader object and result struct are built each round. Only a
                            // non-empty cardId is passed on, so a round with no card does nothing.
                            NORTATRO.PELDEZA.Drive.Dev.sfz_sz.YinanCardReader.PERSONINFOW pInfoW = new NORTATRO.PELDEZA.Drive.Dev.sfz_sz.YinanCardReader.PERSONINFOW();
                            pInfoW = new NORTATRO.PELDEZA.Drive.Dev.sfz_sz.YinanCardReader.PERSONINFOW();
                            String msg = string.Empty;

                            Drive.Dev.sfz_sz.YinanCardReader yinan = new NORTATRO.PELDEZA.Drive.Dev.sfz_sz.YinanCardReader();
                            yinan.ReadCard(out pInfoW, out msg, 1001);


                            if (!string.IsNullOrEmpty(pInfoW.cardId))
                            {
                                Console.WriteLine("身份证基本信息读取成功！" + pInfoW.cardId);
                                Ok_Click(pInfoW.cardId);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取身份证基本信息(读卡模块v8.1)");
                            rm = new Drive.BaseIntf.ReaderModel();
                            if (Monitor.TryEnter(_LockReadCard, 3000))
                            {
                                try
                                {
                                    oReader_sfz.Init(ref strErrMsg, "");
                                    rm = oReader_sfz.ReadCard("");
                                    oReader_sfz.Destory(ref strErrMsg, "");
                                }
                                finally
                                {
                                    Monitor.Exit(_LockReadCard);
                                }
                            }
                            // Success is ResultCode 1. Unlike the common listener, this path
                            // passes IDCardNo on without checking it for emptiness.
                            if (rm.ResultCode == 1)
                            {
                                Console.WriteLine("身份证基本信息读取成功！(读卡模块v8.1)" + rm.IDCardNo);
                                Ok_Click(rm.IDCardNo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
                    }
                    finally
                    {

                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Uses the same round structure as the sfz listener. On the older path, sbkReader.ReadCard
        /// returns the number directly, and an empty string means no card. The v8.1 path uses
        /// oReader_sbk under the shared lock.
        /// </summary>
        public void _listeningsbkCardTimer_Tick()
        {
            string strErrMsg = string.Empty;
            Drive.BaseIntf.ReaderModel rm = new NORTATRO.PELDEZA.Drive.BaseIntf.ReaderModel();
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
                        _inCommonCard = true;
                        //读取社保卡
                        if (!Util.GlobalVariables.Self.Use_V81_Reader_Model || oReader_sbk == null) //原有的三方读卡器动态库的方式读卡
                        {
                            Console.WriteLine("准备读取社保卡内基本信息");
                            sbkReader sbk = new sbkReader();
                            string _msg = sbk.ReadCard();
                            if (!string.IsNullOrEmpty(_msg))
                            {
                                Console.WriteLine("读取社保卡内基本信息成功！" + _msg);
                                Ok_Click(_msg);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取社保卡内基本信息(读卡模块v8.1)");
                            rm = new Drive.BaseIntf.ReaderModel();
                            if (Monitor.TryEnter(_LockReadCard, 3000))
                            {
                                try
                                {
                                    oReader_sbk.Init(ref strErrMsg, "");
                                    rm = oReader_sbk.ReadCard("");
                                    oReader_sbk.Destory(ref strErrMsg, "");
                                }
                                finally
                                {
                                    Monitor.Exit(_LockReadCard);
                                }
                            }
                            if (rm.ResultCode == 1)
                            {
                                Console.WriteLine("读取社保卡内基本信息成功！(读卡模块v8.1)" + rm.IDCardNo);
                                Ok_Click(rm.IDCardNo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                }
                Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Uses the same round structure for ybk. The older path reads through Mwic_32_Dev and
        /// keeps only one field of the returned text. The v8.1 path uses oReader_ybk under the
        /// shared lock.
        /// </summary>
        public void _listeningybkCardTimer_Tick()
        {
            string strErrMsg = string.Empty;
            Drive.BaseIntf.ReaderModel rm = new NORTATRO.PELDEZA.Drive.BaseIntf.ReaderModel();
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
                        _inCommonCard = true;
                        //读取医保卡
                        if (!Util.GlobalVariables.Self.Use_V81_Reader_Model || oReader_ybk == null) //原有的三方读卡器动态库的方式读卡
                        {

                            Console.WriteLine("准备读取医保卡内基本信息");
                            Drive.MELBELIO.Mwic_32_Dev dev = new Mwic_32_Dev();
                            string _msg = dev.ReadCardInfo();
                            if (!string.IsNullOrEmpty(_msg))
                            {
                                Console.WriteLine("读取医保卡内基本信息成功！" + _msg);
                                // Index 3 is the fourth '|'-separated field: for "a|b|c|12345|e"
                                // the number submitted is "12345". Text with fewer than three
                                // separators throws here, and the catch logs it.
                                _msg = _msg.Split('|')[3];
                                Console.WriteLine("医保卡读取成功！卡号为：" + _msg);
                                Ok_Click(_msg);
                            }
                        }
                        else
                        {
                            Console.WriteLine("准备读取医保卡内基本信息(读卡模块v8.1)");
                            rm = new Drive.BaseIntf.ReaderModel();
                            if (Monitor.TryEnter(_LockReadCard, 3000))
                            {
                                try
                                {
                                    oReader_ybk.Init(ref strErrMsg, "");
                                    rm = oReader_ybk.ReadCard("");
                                    oReader_ybk.Destory(ref strErrMsg, "");
                                }
                                finally
                                {
                                    Monitor.Exit(_LockReadCard);
                                }
                            }
                            if (rm.ResultCode == 1)
                            {
                                Console.WriteLine("读取医保卡内基本信息成功！(读卡模块v8.1)" + rm.IDCardNo);
                                Ok_Click(rm.IDCardNo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());

                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Does not poll a device. Every 500 ms it takes whatever is in the pad's text box and,
        /// when that is non-empty, asks ECard (or the v8.1 jkm reader) to turn the text into a card
        /// number. An empty box still sets and clears the busy flags for the round.
        /// </summary>
        public void _listeningEHCardTimer_Tick()
        {
            string strErrMsg = string.Empty;
            Drive.BaseIntf.ReaderModel rm = new NORTATRO.PELDEZA.Drive.BaseIntf.ReaderModel();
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
                        _inCommonCard = true;
                        // When the conversion yields nothing, the box is left as it is, so the
                        // same content is tried again next round until it succeeds or is changed.
                        string content = numberPad_GZ1.maskTextBox1.Text;
                        string key = null;


                        //读取电子健康码
                        if (content.Length > 0)
                        {

                            if (!Util.GlobalVariables.Self.Use_V81_Reader_Model || oReader_jkm == null) //原有的三方读卡器动态库的方式读卡
                            {
                                Console.WriteLine("准备读取电子健康码内基本信息");
                                ECard dev = new ECard();
                                string _msg = dev.getCardNo(content);
                                if (!string.IsNullOrEmpty(_msg))
                                {
                                    Console.WriteLine("读取电子健康码内基本信息成功！" + _msg);

                                    Ok_Click(_msg);
                                    // Cleared through Invoke on the UI thread only after Ok_Click
                                    // returns, which happens after the result window closes. The
                                    // dialog still receives the text as InData, and the same code
                                    // is not submitted again next round.
                                    Invoke((MethodInvoker)numberPad_GZ1.maskTextBox1.Clear);
                                }
                            }
                            else
                            {
                                Console.WriteLine("准备读取电子健康码内基本信息(读卡模块v8.1)");
                                rm = new Drive.BaseIntf.ReaderModel();
                                if (Monitor.TryEnter(_LockReadCard, 3000))
                                {
                                    try
                                    {
                                        oReader_jkm.Init(ref strErrMsg, "");
                                        // This reader receives the text box content, while the
                                        // other v8.1 readers are called with an empty string.
                                        rm = oReader_jkm.ReadCard(content);
                                        oReader_jkm.Destory(ref strErrMsg, "");
                                    }
                                    finally
                                    {
                                        Monitor.Exit(_LockReadCard);
                                    }
                                }
                                if (rm.ResultCode == 1)
                                {
                                    Console.WriteLine("读取电子健康码内基本信息成功！！(读卡模块v8.1)卡号为：" + rm.IDCardNo);
                                    Ok_Click(rm.IDCardNo);
                                    Invoke((MethodInvoker)numberPad_GZ1.maskTextBox1.Clear);
                                }

                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());

                    }
                    finally
                    {
                        _inCardNo = false;
                        _insbkCard = false;
                        _inybkCard = false;
                        _inEHCard = false;
                        _inCommonCard = false;
                    }
                }
                Thread.Sleep(500);
            }
        }

        #region 创建快捷方式函数
        /// <summary>
        /// 创建快捷方式
        /// </summary>
        /// <param name="directory">快捷方式所处的文件夹</param>
        /// <param name="shortcutName">快捷方式名称</param>
        /// <param name="targetPath">目标路径</param>
        /// <param name="description">备注</param>
        /// <param name="iconLocation">图标路径，格式为"可执行文件或DLL路径,图标编号"，若为null则用目标文件图标</param>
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
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut shortcut = shell.CreateShortcut(shortcutPath) as IWshRuntimeLibrary.IWshShortcut;
                    shortcut.TargetPath = targetPath;
                    shortcut.WorkingDirectory = System.IO.Path.GetDirectoryName(targetPath);
                    // 1 is the WSH window style for a normal window.
                    shortcut.WindowStyle = 1;
                    shortcut.Description = description;
                    // A null or blank iconLocation falls back to the target file's own icon.
                    shortcut.IconLocation = string.IsNullOrWhiteSpace(iconLocation) ? targetPath : iconLocation;
                    shortcut.Save();
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 删除快捷方式
        /// </summary>
        /// <param name="directory">快捷方式所处的文件夹</param>
        /// <param name="shortcutName">快捷方式名称</param>
        /// <param name="targetPath">目标路径</param>
        private void DeleteShortcut(string directory, string shortcutName, string targetPath)
        {
            // Deletes directory\shortcutName.lnk. A missing folder or file makes the call do
            // nothing.
            if (!System.IO.Directory.Exists(directory))
                return;
            string shortcutPath = System.IO.Path.Combine(directory, string.Format("{0}.lnk", shortcutName));
            if (System.IO.File.Exists(shortcutPath))
            {
                System.IO.File.Delete(shortcutPath);
            }
        }
        #endregion

        /// <summary>
        /// Polls two devices in turn every 500 ms: Mwic_32_Dev first, and DC_SSSE32_Dev only when
        /// the first returns nothing. It checks _inCardNo before each round.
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
                        //读取医保卡
                        Console.WriteLine("准备读取医保卡内基本信息");
                        Mwic_32_Dev dev = new Mwic_32_Dev();
                        string _msg = dev.ReadCardInfo();
                        if (!string.IsNullOrEmpty(_msg))
                        {
                            Console.WriteLine("医保卡读取成功！解密后为：" + _msg);
                            _msg = _msg.Split('|')[3];
                            Console.WriteLine("医保卡读取成功！卡号为：" + _msg);
                            Ok_Click(_msg);
                        }
                        else
                        {
                            //读取社保卡
                            Console.WriteLine("准备读取社保卡内基本信息");
                            // Each buffer starts with room for 2048 characters. ReadCardInfo fills
                            // them with the card XML, an info text and any error text, using mode
                            // "AUTO".
                            StringBuilder sbCardXML = new StringBuilder(2048);
                            StringBuilder sbCardInfo = new StringBuilder(2048);
                            StringBuilder sbErrinfo = new StringBuilder(2048);

                            if (DC_SSSE32_Dev.ReadCardInfo(sbCardXML, sbCardInfo, sbErrinfo, "AUTO"))
                            {
                                _msg = sbCardXML.ToString();
                                Console.WriteLine("社保卡内基本信息1：" + _msg);
                                System.Console.WriteLine("社保卡内基本信息2：" + sbCardInfo.ToString());
                                XmlDocument xmlDoc = new XmlDocument();
                                // Every occurrence of "1001" in the text is replaced with "c", and
                                // the root is then looked up as element "c". If no such element
                                // results, SelectSingleNode returns null, the ChildNodes access
                                // throws and the catch logs it.
                                _msg = _msg.Replace("1001", "c");
                                xmlDoc.LoadXml(_msg);
                                XmlNodeList nodeList = xmlDoc.SelectSingleNode("c").ChildNodes;
                                // Only the first child named 卡号 counts. The value of its first
                                // child node, the element's text, is submitted, and the loop
                                // stops.
                                foreach (XmlNode xn in nodeList)//遍历所有子节点 
                                {
                                    if (xn.Name == "卡号")
                                    {
                                        _msg = xn.FirstChild.Value;
                                        Console.WriteLine("社保卡读取成功！卡号为：" + _msg);
                                        Ok_Click(_msg);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFactory.GetLogger("Error").Error("发生错误时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff") + Environment.NewLine + "错误内容:" + ex.ToString());
                    }
                    finally
                    {
                        _inPasscode = false;
                    }
                }
                Thread.Sleep(500);
            }
        }
        #region 加载密码键盘输入信息
        /// <summary>
        /// 加载密码键盘输入信息
        /// </summary>
        public void Passcode()
        {
            // Drives the KMY350X keypad. It opens port 1 at 9600 baud when the port is closed and
            // sends KeyboardControl(2). While PortStatus stays true, it reads key codes and builds
            // the number in the pad's text box. Enter submits the text and Esc clears it. Both
            // send KeyboardControl(1) and close the port, and the outer loop reopens it once
            // PortStatus reports it closed.
            while (true)
            {
                try
                {
                    if (!KMY350X_Dev.PortStatus) KMY350X_Dev.OpenPort(1, 9600);
                    KMY350X_Dev.KeyboardControl(2);
                    while (KMY350X_Dev.PortStatus)
                    {

                        StringBuilder keyCode = new StringBuilder();
                        // A return of 0 means a key code was read into keyCode.
                        if (KMY350X_Dev.ScoutKeyPress(keyCode) == 0)
                        {
                            byte bCode = 0x00;
                            // A two-character code is parsed as hex and matched against KeyCode:
                            // "3A" gives 0x3A, that is 58. A code of any other length leaves bCode
                            // at 0x00.
                            if (keyCode.ToString().Length != 2)
                            {
                                keyCode.Clear();
                                keyCode.Append("0").Append(keyCode);
                            }
                            else
                            {

                                bCode = Convert.ToByte(keyCode.ToString(), 16);
                            }
                            switch (bCode)
                            {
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
                                    Ok_Click(numberPad_GZ1.maskTextBox1.Text);
                                    numberPad_GZ1.SetFocus(0);
                                    break;
                                // Up and Down are read and ignored.
                                case (byte)KeyCode.Up:
                                case (byte)KeyCode.Down:
                                    break;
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
                catch (Exception E)
                {
                    // On any error the exception is logged and the port closed. The outer loop
                    // then tries again at once, with no pause.
                    LogFactory.GetLogger("Error").Error(E.ToString());
                    KMY350X_Dev.ClosePort();
                }
            }
        }
        /// <summary>
        /// 成功时候跳转页面
        /// </summary>
        /// <param name="cardNo">卡号</param>
        /// <returns></returns>
        private bool Ok_Click(string cardNo)
        {
            // A reader thread hands the number to the UI thread, which owns the labels and the
            // window, and waits there until the window closes.
            if (InvokeRequired)
                return (bool)Invoke(new Func<string, bool>(Ok_Click), cardNo);
            #region [检查纸张情况]
            // With printing enabled, a printer in a bad state stops the check-in before any
            // lookup: its message is shown and false returned.
            if (Util.GlobalVariables.Self.IsShowPrint)
            {
                Model.Self.ReturnSelfModel rtnState = PrinterHelper.getPrintState();
                if (!rtnState.IsSuccess)
                {
                    txtMsg.Text = rtnState.Msg;
                    return false;
                }
            }
            #endregion
            // An empty SelfDepID queries DepartmentID "All". For example, SelfDepID "" gives
            // "All", while "D01" gives "D01". The card number is sent as PatiInfoID.
            Model.Self.ReturnSelfModel mds = selfBfl.GetSelfQueue(
                new Model.Param
                {
                    DepartmentID = string.IsNullOrEmpty(Util.GlobalVariables.Self.SelfDepID) ? "All" : Util.GlobalVariables.Self.SelfDepID,
                    PatiInfoID = cardNo
                });
            if (mds.IsSuccess)
            {
                txtMsg.Text = string.Empty;
                // A successful lookup with null or zero rows clears the message and returns true
                // without opening any window.
                if (mds.Rows != null && mds.Rows.Count != 0)
                {
                    VerticalScreen.FrmReportMessgeVerticalScreen _fsm = new VerticalScreen.FrmReportMessgeVerticalScreen(mds.Rows, mds.Info, cardNo);
                    // The window is skipped if it was already disposed by the time its constructor
                    // returned.
                    if (!_fsm.IsDisposed)
                    {
                        // Passes the pad's current text. When a card reader started the lookup,
                        // this is whatever happened to be typed at the time, possibly nothing.
                        _fsm.InData = numberPad_GZ1.maskTextBox1.Text;
                        // ShowDialog blocks until the window closes, and so does the listener
                        // thread waiting on Ok_Click. Its busy flags stay set until then, so no
                        // other reader starts a read in the meantime.
                        _fsm.ShowDialog();
                    }
                }
            }
            else
            {
                // A failed lookup shows the service's message on screen and prints it to the
                // console. Nothing else happens, and the method returns false.
                txtMsg.Text = mds.Msg;
                Console.WriteLine(mds.Msg);
            }
            // The number pad's OkBtnClick is wired to this method. The listener threads ignore the
            // returned value.
            return mds.IsSuccess;
        }

        #endregion
        private void FrmRepMainVerScreen_New_Load(object sender, EventArgs e)
        {
            // Fills the clock labels at once instead of after timer1's first 10000 ms interval.
            timer1_Tick(null, null);
            numberPad_GZ1.OkBtnClick += Ok_Click;
            // Started during Load, when the window handle exists. Ok_Click needs that handle to
            // Invoke onto the UI thread.
            ThreadInit();
            // Fires once, 7000 ms after load, because AutoReset is false. Elapsed is raised on a
            // thread-pool thread, since no synchronizing object is set.
            _clearText = new System.Timers.Timer() { Interval = 7000, AutoReset = false, Enabled = true };
            _clearText.Elapsed += _clearText_Elapsed;

            backgroundImage = Properties.Resources.主界面;
            // A one-shot System.Threading.Timer sets the background image 50 ms later. The period
            // -1 means it never repeats, and the callback runs on a thread-pool thread.
            new System.Threading.Timer((state) =>
            {
                BackgroundImage = backgroundImage;
            }, null, 50, -1);

            numberPad_GZ1.maskTextBox1.ImeMode = ImeMode.NoControl;

        }

        /// <summary>
        /// The designer wires this to clockLabel's Click, so tapping the clock opens FrmClose as a
        /// modal dialog.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            FrmClose _fc = new FrmClose();
            _fc.ShowDialog();

        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Read once, so the week, time and date all come from the same instant.
            DateTime _now = DateTime.Now;

            // DayOfWeek runs 0–6 with Sunday as 0, matching the order of Day. For example,
            // Tuesday gives 2, which selects "星期二".
            string _Week = Day[(int)_now.DayOfWeek];

            weekLabel.Text = _Week;
            // "t" is the culture's short time pattern, hours and minutes only, so the 10000 ms
            // tick keeps the shown time at most about 10 s behind. In "yyyy/MM/dd" the slash is
            // the culture's date separator, not a literal slash.
            clockLabel.Text = _now.ToString("t");
            yearLabel.Text = _now.ToString("yyyy/MM/dd");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which also holds timer1, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.clockLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.weekLabel = new System.Windows.Forms.Label();
            this.yearLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numberPad_GZ1 = new NORTATRO.PELDEZA.Self.UserControls.NewControls.NumberPad_New();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.LightYellow;
            this.label3.Location = new System.Drawing.Point(89, 135);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1128, 490);
            this.label3.TabIndex = 360;
            this.label3.Tag = "0";
            this.label3.Text = "1.请扫码、刷卡或手工输入就诊卡号进行报到\r\n\r\n2.请注意提示信息进行操作\r\n\r\n3.报到后排队如遇高峰期请您耐心进行等待\r\n\r\n4.祝您和您的家人身体健康";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clockLabel
            // 
            this.clockLabel.BackColor = System.Drawing.Color.Transparent;
            this.clockLabel.Font = new System.Drawing.Font("黑体", 34F);
            this.clockLabel.ForeColor = System.Drawing.Color.LightYellow;
            this.clockLabel.Location = new System.Drawing.Point(904, 56);
            this.clockLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.clockLabel.Name = "clockLabel";
            this.clockLabel.Size = new System.Drawing.Size(182, 71);
            this.clockLabel.TabIndex = 361;
            this.clockLabel.Text = "15:03";
            this.clockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.clockLabel.Click += new System.EventHandler(this.label4_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // weekLabel
            // 
            this.weekLabel.BackColor = System.Drawing.Color.Transparent;
            this.weekLabel.Font = new System.Drawing.Font("黑体", 16F);
            this.weekLabel.ForeColor = System.Drawing.Color.LightYellow;
            this.weekLabel.Location = new System.Drawing.Point(1082, 56);
            this.weekLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.weekLabel.Name = "weekLabel";
            this.weekLabel.Size = new System.Drawing.Size(162, 42);
            this.weekLabel.TabIndex = 362;
            this.weekLabel.Text = "星期二";
            this.weekLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // yearLabel
            // 
            this.yearLabel.BackColor = System.Drawing.Color.Transparent;
            this.yearLabel.Font = new System.Drawing.Font("黑体", 12F);
            this.yearLabel.ForeColor = System.Drawing.Color.LightYellow;
            this.yearLabel.Location = new System.Drawing.Point(1084, 98);
            this.yearLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(145, 29);
            this.yearLabel.TabIndex = 363;
            this.yearLabel.Text = "2023/06/13";
            this.yearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("黑体", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.LightYellow;
            this.label2.Location = new System.Drawing.Point(502, 19);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(348, 102);
            this.label2.TabIndex = 365;
            this.label2.Text = "注意事项";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.yearLabel);
            this.panel1.Controls.Add(this.weekLabel);
            this.panel1.Controls.Add(this.clockLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1350, 185);
            this.panel1.TabIndex = 366;
            // 
            // txtMsg
            // 
            this.txtMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMsg.BackColor = System.Drawing.Color.Transparent;
            this.txtMsg.Font = new System.Drawing.Font("黑体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMsg.ForeColor = System.Drawing.Color.LightYellow;
            this.txtMsg.Location = new System.Drawing.Point(-9, 752);
            this.txtMsg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new System.Drawing.Size(1282, 127);
            this.txtMsg.TabIndex = 367;
            this.txtMsg.Tag = "0";
            this.txtMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 38F);
            this.label1.ForeColor = System.Drawing.Color.LightYellow;
            this.label1.Location = new System.Drawing.Point(123, 979);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(978, 155);
            this.label1.TabIndex = 369;
            this.label1.Text = "欢迎使用自助报到机";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.numberPad_GZ1);
            this.panel2.Controls.Add(this.txtMsg);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 185);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1350, 1831);
            this.panel2.TabIndex = 370;
            // 
            // numberPad_GZ1
            // 
            this.numberPad_GZ1.BackColor = System.Drawing.Color.Transparent;
            this.numberPad_GZ1.Location = new System.Drawing.Point(42, 1191);
            this.numberPad_GZ1.Margin = new System.Windows.Forms.Padding(2);
            this.numberPad_GZ1.Name = "numberPad_GZ1";
            this.numberPad_GZ1.Size = new System.Drawing.Size(1249, 842);
            this.numberPad_GZ1.TabIndex = 370;
            // 
            // FrmRepMainVerScreen_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1350, 2016);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmRepMainVerScreen_New";
            this.Text = "FrmRepMainVerScreen_New";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmRepMainVerScreen_New_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
