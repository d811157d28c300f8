/*
 * Drives the vertical-screen check-in windows against the queue service of the shared kiosk
 * fixture, opening patient lists by card number and pressing their buttons the way a user would. A
 * Dialogs scope gathers the windows that each action shows, and can answer each one through a
 * callback, so the tests read result messages and queue figures from the success screens. Private
 * controls, fields and handlers are reached by name through KioskFixture helpers, and printed
 * tickets are checked through the PDFs that ClientCoreTests finds. Tests that change kiosk
 * settings, reader model names or card files set them back in finally blocks, so later tests start
 * from the same values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.Self.Client;
using NORTATRO.PELDEZA.Self.Client.NewVertialScreen;
using NORTATRO.PELDEZA.Self.Client.VerticalScreen;
using NORTATRO.PELDEZA.Self.UserControls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one at a time and hands them the same KioskFixture,
    /// which these tests need because they share its server, settings and card folder.
    /// </summary>
    [Collection("kiosk")]
    public class CheckInScreenTests
    {
        private readonly KioskFixture fixture;
        /// <summary>
        /// Queries through this instance bypass the screens, so tests can build lists and check
        /// server state directly.
        /// </summary>
        private readonly SelfBFL bfl = new SelfBFL();

        public CheckInScreenTests(KioskFixture fixture)
        {
            this.fixture = fixture;
            // xUnit creates a new instance for every test, so Reset runs before each one.
            fixture.Reset();
        }

        private FrmReportMessgeVerticalScreen OpenList(string cardNo)
        {
            // GetSelfQueue drops the department filter when it is All, so the list holds every
            // queue record of the card.
            ReturnSelfModel m = bfl.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = cardNo });
            // Right after this call the tests already see detail or check-in windows, so building
            // the form alone starts the single-record handling; the list itself is not shown here.
            return new FrmReportMessgeVerticalScreen(m.Rows, m.Info, cardNo);
        }

        private static TableRow[] Rows(FrmReportMessgeVerticalScreen frm)
        {
            // The tests index these rows in the order the panel holds them, which matches the
            // button texts asserted for card 1002.
            return KioskFixture.Field<Panel>(frm, "panelTable").Controls.OfType<TableRow>().ToArray();
        }

        [Fact]
        public void EachRowButtonActsAndShowsPlacesAhead()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                FrmReportMessgeVerticalScreen frm = OpenList("1002");
                TableRow[] rows = Rows(frm);
                Assert.Equal(new[] { "点击报到", "重新报到", "复诊" }, rows.Select(r => r.btn.Text));

                // Set a second back so the ticket search window opens before the click.
                DateTime start = DateTime.UtcNow.AddSeconds(-1);
                KioskFixture.Click(rows[0].btn);
                ReportSuccess checkIn = dialogs.Single<FrmReportSuccessVerticalScreen>().rs;
                Assert.Equal("报到成功！", checkIn.Msg);
                Assert.Equal("3", checkIn.QueueAheadSum);
                Assert.Equal("15", checkIn.waitTime);
                string ticket = ClientCoreTests.WaitForPdf(start, "N005");
                Assert.Contains("李四", ticket);

                KioskFixture.Click(rows[1].btn);
                KioskFixture.Click(rows[2].btn);
                ReportSuccess[] results = dialogs.Shown.OfType<FrmReportSuccessVerticalScreen>().Select(f => f.rs).ToArray();
                Assert.Equal(new[] { "报到成功！", "报到成功！", "复诊成功！" }, results.Select(r => r.Msg));
                Assert.Equal(new[] { "3", "1", "1" }, results.Select(r => r.QueueAheadSum));
                Assert.Equal("拆线", results[1].Rsrct);

                //再点一次：服务端拒绝报到，不打印小票（之后 1001 的小票打出时，其前的任务也已完成）
                DateTime again = DateTime.UtcNow;
                KioskFixture.Click(rows[0].btn);
                // A refused action ends in a tip window instead of a success screen.
                Assert.IsType<FrmTipMsg>(dialogs.Shown.Last());
                OpenList("1001");
                Assert.NotNull(ClientCoreTests.WaitForPdf(again, "张三"));
                Assert.Single(ClientCoreTests.PdfsSince(again));
            }
        }

        [Fact]
        public void SingleRowActsAtOnceAndCheckInAllRefreshesTheList()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                FrmReportMessgeVerticalScreen details = OpenList("1003");
                ReportSuccess rs = dialogs.Single<FrmReportSuccessVerticalScreen>().rs;
                // Card 1003 has one record, so opening its list shows the detail screen at once,
                // without a button press.
                Assert.Equal("详细信息：", rs.Msg);
                Assert.Equal("2", rs.QueueAheadSum);

                OpenList("1001");
                Assert.Equal("报到成功！", dialogs.Shown.OfType<FrmReportSuccessVerticalScreen>().Last().rs.Msg);
                // State 1 is the in-queue state that Join sets, so the single-row check-in for
                // 1001 reached the queue service.
                Assert.Equal(1, bfl.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "1001" }).Rows[0].queue.StateID);

                FrmReportMessgeVerticalScreen all = OpenList("1002");
                KioskFixture.Click(KioskFixture.Field<Button>(all, "checkInALL"));
                // The list is rebuilt after check-in-all, so the first row now offers details
                // while the other two keep their actions.
                Assert.Equal(new[] { "详情", "重新报到", "复诊" }, Rows(all).Select(r => r.btn.Text));
            }
        }

        [Fact]
        public void CheckInPrintsTheSpecialFieldsAndSignsInAtHis()
        {
            // Turned back off in finally, or the setting would carry into later tests.
            KioskFixture.Setting("IsPrintSpecialField", "1");
            try
            {
                DateTime start = DateTime.UtcNow.AddSeconds(-1);
                using (Dialogs dialogs = new Dialogs())
                {
                    OpenList("1001");
                    Assert.Equal("报到成功！", dialogs.Single<FrmReportSuccessVerticalScreen>().rs.Msg);
                }
                string ticket = ClientCoreTests.WaitForPdf(start, "头孢克肟");
                Assert.Contains("诊断：上呼吸道感染", ticket);
                // The three counts must follow each other with only whitespace between, and 7 = 10
                // − 3 ties the remaining count to the total and executed counts.
                Assert.Matches(@"总次数：10\s+已执行：3\s+剩余：7", ticket);
                // WebSignIns grows only in GetWebService, so exactly one HIS sign-in, for card
                // 1001, must have reached the queue service.
                Assert.Equal("1001", fixture.Server.Queue.WebSignIns.Single());
            }
            finally
            {
                KioskFixture.Setting("IsPrintSpecialField", "0");
            }
        }

        [Fact]
        public void SuccessScreenCanReturnToTheMainScreenAndTheListCountsDown()
        {
            KioskFixture.Setting("SingleRecordBackMainForm", "1");
            try
            {
                // Each success screen is confirmed at once, and with SingleRecordBackMainForm on,
                // the one-record list for 1003 is then disposed.
                using (Dialogs dialogs = new Dialogs(f => { if (f is FrmReportSuccessVerticalScreen) KioskFixture.Click(((FrmReportSuccessVerticalScreen)f).btnOk); }))
                {
                    Assert.True(OpenList("1003").IsDisposed);
                }
                //列表已模态显示：确定后列表自己关闭（超时才由测试关闭）
                FrmReportMessgeVerticalScreen list = OpenList("1002");
                bool forced = false;
                // If the list is still open after 10 seconds, the timer closes it and sets forced,
                // which fails the assertion below instead of hanging the test.
                using (Timer guard = new Timer { Interval = 10000 })
                using (new Dialogs(f =>
                {
                    // BeginInvoke posts the click to the list's message loop, so it runs once
                    // ShowDialog is pumping rather than inside the callback.
                    if (f == list)
                        list.BeginInvoke(new Action(() => KioskFixture.Click(Rows(list)[1].btn)));
                    else
                        KioskFixture.Click(((FrmReportSuccessVerticalScreen)f).btnOk);
                }, false))
                {
                    guard.Tick += (s, e) => { forced = true; list.Close(); };
                    guard.Start();
                    list.ShowDialog();
                }
                Assert.False(forced);
            }
            finally
            {
                KioskFixture.Setting("SingleRecordBackMainForm", "0");
            }
            FrmReportMessgeVerticalScreen frm = OpenList("1002");
            // A two-second countdown should close the list by itself; the range of 1 to 10 seconds
            // rejects both an instant return and a stalled countdown.
            frm.CloseTime = 2;
            DateTime start = DateTime.Now;
            frm.ShowDialog();
            Assert.InRange((DateTime.Now - start).TotalSeconds, 1, 10);
        }

        [Theory]
        [InlineData("Close")]
        [InlineData("lblReturn")]
        public void ReturnOnTheListBringsBackAMainScreenThatTakesTheNextCard(string control)
        {
            FrmReportMainVerticalScreen main = new FrmReportMainVerticalScreen();
            NumberPad pad = KioskFixture.Field<NumberPad>(main, "numberPad_GZ1");
            // Counts list windows so that only the first one gets the return click.
            int lists = 0;
            using (Dialogs dialogs = new Dialogs(f =>
            {
                //第一个列表点返回（或倒计时行），其余窗口直接关闭
                if (f is FrmReportMessgeVerticalScreen && lists++ == 0)
                    f.BeginInvoke(new Action(() => KioskFixture.Click(KioskFixture.Field<Control>(f, control))));
                else
                    f.BeginInvoke(new Action(f.Close));
            }, false))
            {
                main.Show();
                try
                {
                    Assert.True((bool)KioskFixture.Invoke(main, "Ok_Click", "1002"));
                    // The main screen must be enabled again after the list returns, or the number
                    // pad below could not take the next card.
                    Assert.True(main.Enabled);
                    pad.maskTextBox1.Text = "1003";
                    KioskFixture.Click(KioskFixture.Field<Control>(pad, "btnOk"));
                    Assert.Equal("详细信息：", dialogs.Single<FrmReportSuccessVerticalScreen>().rs.Msg);
                }
                finally
                {
                    main.Close();
                }
            }
        }

        [Theory]
        [InlineData(typeof(FrmReportMainVerticalScreen))]
        [InlineData(typeof(FrmRepMainVerScreen_New))]
        public void V81ReadersTakeTurnsAtTheSharedLockAndAMissedTurnReadsNoOldCard(Type screen)
        {
            // Both screen types are driven through the same private member names, so each type
            // must define them.
            Form main = (Form)Activator.CreateInstance(screen);
            Label txtMsg = KioskFixture.Field<Label>(main, "txtMsg");
            // ReaderBase reads cards/<model name>.txt and deletes it, so these names match the
            // model names set below, and a file that has vanished means a reader took that card.
            string[] cards = new[] { "v81_sfz.txt", "v81_sbk.txt" }.Select(n => Path.Combine(KioskFixture.Dir, "cards", n)).ToArray();
            KioskFixture.Setting("IsShowSFZReadCard", "1");
            KioskFixture.Setting("IsShowSBKReadCard", "1");
            Util.GlobalVariables.Self.V81_ReaderModelName_For_sfz = "v81_sfz";
            Util.GlobalVariables.Self.V81_ReaderModelName_For_sbk = "v81_sbk";
            try
            {
                KioskFixture.Invoke(main, "ThreadInit");
                //两个读卡线程先各空读几轮，再同时插卡
                System.Threading.Thread.Sleep(1500);
                foreach (string card in cards)
                    File.WriteAllText(card, "1009");
                // Waits at most 50 × 200 ms = 10 seconds for both files to be taken.
                for (int i = 0; i < 50 && cards.Any(File.Exists); i++)
                    System.Threading.Thread.Sleep(200);
                Assert.False(cards.Any(File.Exists));
                //卡被取走后查询才开始：等查询结果出来，再等另一张卡的查询结束
                for (int i = 0; i < 50 && txtMsg.Text == ""; i++)
                    System.Threading.Thread.Sleep(200);
                System.Threading.Thread.Sleep(1000);
                // GetSelfQueue gives this message when the card has a patient but no queue
                // records, so card 1009 was read and looked up.
                Assert.Equal("没有查询到该患者的排队信息", txtMsg.Text);

                //读卡锁被占用超过 3 秒：这一轮没有读卡，不能再拿上一张卡去查询
                txtMsg.Text = "";
                // Takes the screen's static read-card lock itself, so for 3.5 seconds neither
                // reader thread can get it; the 500 ms after it gives any lookup time to write
                // txtMsg before the check.
                lock (screen.GetField("_LockReadCard", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))
                    System.Threading.Thread.Sleep(3500);
                System.Threading.Thread.Sleep(500);
                Assert.Equal("", txtMsg.Text);
            }
            finally
            {
                // Stops both listening threads started by ThreadInit before the reader settings
                // and card files they use are reset.
                KioskFixture.Field<System.Threading.Thread>(main, "_listeningCardNo").Abort();
                KioskFixture.Field<System.Threading.Thread>(main, "_listeningsbkCard").Abort();
                KioskFixture.Setting("IsShowSFZReadCard", "0");
                KioskFixture.Setting("IsShowSBKReadCard", "0");
                Util.GlobalVariables.Self.V81_ReaderModelName_For_sfz = null;
                Util.GlobalVariables.Self.V81_ReaderModelName_For_sbk = null;
                foreach (string card in cards)
                    File.Delete(card);
            }
        }

        /// <summary>
        /// 输入框里的健康码由健康码读卡线程读取：窗口只弹一次、在界面线程上弹出，之后输入框清空；读卡线程是后台线程
        /// </summary>
        internal static void HealthCodeInTheBoxIsHandledOnceOnTheUiThread(Form main, string code, int windows)
        {
            // The text box sits inside the number-pad control, so two private lookups are needed.
            TextBox box = KioskFixture.Field<TextBox>(KioskFixture.Field<UserControl>(main, "numberPad_GZ1"), "maskTextBox1");
            bool onUiThread = true;
            KioskFixture.Setting("IsShowEHReadCard", "1");
            Util.GlobalVariables.Self.V81_ReaderModelName_For_jkm = "v81_jkm";
            // Any window shown from a thread other than its UI thread turns onUiThread false for
            // the rest of the test.
            using (Dialogs dialogs = new Dialogs(f => onUiThread &= !f.InvokeRequired))
            {
                try
                {
                    main.Show();
                    // A background thread cannot keep the process alive after the window closes.
                    Assert.True(KioskFixture.Field<System.Threading.Thread>(main, "_listeningEHCard").IsBackground);
                    box.Text = code;
                    // For four seconds the test thread pumps messages with DoEvents, so work that
                    // the reader thread posts can show its windows; handling the code a second
                    // time would add windows and break the count.
                    DateTime until = DateTime.Now.AddSeconds(4);
                    while (DateTime.Now < until)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    Assert.Equal(windows, dialogs.Shown.Count);
                    Assert.True(onUiThread);
                    Assert.Equal("", box.Text);
                }
                finally
                {
                    KioskFixture.Field<System.Threading.Thread>(main, "_listeningEHCard").Abort();
                    main.Close();
                    KioskFixture.Setting("IsShowEHReadCard", "0");
                    Util.GlobalVariables.Self.V81_ReaderModelName_For_jkm = null;
                }
            }
        }

        [Theory]
        [InlineData(typeof(FrmReportMainVerticalScreen))]
        [InlineData(typeof(FrmRepMainVerScreen_New))]
        public void HealthCodeOpensTheListOnce(Type screen)
        {
            //1003 只有一条排队记录：详细信息窗口，然后是列表
            HealthCodeInTheBoxIsHandledOnceOnTheUiThread((Form)Activator.CreateInstance(screen), "1003", 2);
        }

        [Theory]
        [InlineData(typeof(FrmReportMainVerticalScreen))]
        [InlineData(typeof(FrmRepMainVerScreen_New))]
        public void MainScreenLooksUpTheCardBeforeOpeningTheList(Type screen)
        {
            Form main = (Form)Activator.CreateInstance(screen);
            Label txtMsg = KioskFixture.Field<Label>(main, "txtMsg");
            using (Dialogs dialogs = new Dialogs())
            {
                // Card 1002 opens exactly one window, the list.
                Assert.True((bool)KioskFixture.Invoke(main, "Ok_Click", "1002"));
                Assert.IsType<FrmReportMessgeVerticalScreen>(dialogs.Shown.Single());

                // GetSelfQueue gives this message when the card has no patient entry.
                Assert.False((bool)KioskFixture.Invoke(main, "Ok_Click", "8888"));
                Assert.Equal("未查询到该卡号的患者信息", txtMsg.Text);

                // 56 is the no-paper status that WJPrinter reports; the lookup then stops with
                // this message and no second window appears.
                KioskFixture.PrinterStatus(56);
                try
                {
                    Assert.False((bool)KioskFixture.Invoke(main, "Ok_Click", "1002"));
                    Assert.Equal("打印机无纸,请联系管理员添加纸后报到", txtMsg.Text);
                    Assert.Single(dialogs.Shown);
                }
                finally
                {
                    KioskFixture.PrinterStatus(null);
                }
            }
        }
    }
}
