/*
 * Drives the real take-number kiosk forms without showing a user and checks the results through
 * the business layer. Button presses take the next queue number for the source set up for that
 * button, update the waiting count on the button and print a ticket. A card number passed to the
 * card-reader form takes a number for that patient. All tests share the "kiosk" fixture and reset
 * it before each test, because they change process-wide settings and the queue data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Self.Client.TakeNumber;
using NORTATRO.PELDEZA.Self.UserControls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs tests in the same collection one at a time, so the shared global settings and
    /// queue never change under a running test.
    /// </summary>
    [Collection("kiosk")]
    public class TakeNumberScreenTests
    {
        /// <summary>
        /// Reads queue state directly, independent of the forms under test, so assertions check
        /// what was stored and not only what the form displays.
        /// </summary>
        private readonly SelfBFL bfl = new SelfBFL();

        /// <summary>
        /// xUnit builds a new instance for each test, so Reset runs before every test and each test
        /// starts from empty queues.
        /// </summary>
        public TakeNumberScreenTests(KioskFixture fixture)
        {
            fixture.Reset();
        }

        /// <summary>
        /// Single throws if table1 has no RoundedButton with this name, or more than one.
        /// </summary>
        private static RoundedButton Button(Control form, string name)
        {
            return KioskFixture.Field<TableLayoutPanel>(form, "table1").Controls.OfType<RoundedButton>().Single(b => b.Name == name);
        }

        /// <summary>
        /// Passes the ID as DepartmentID, whether it is a department or a room.
        /// </summary>
        private int Waiting(string source)
        {
            return bfl.GetWaitPersonNumber(new Param { DepartmentID = source }).QueueSum;
        }

        [Fact]
        public void EachPressTakesTheNextNumberOfItsSourceAndPrints()
        {
            // One number is taken beforehand, so the new form shows 1 waiting and the click takes
            // the second number, A002, for a waiting count of 2.
            bfl.TakeDepNumber4Clinic(new Param { DepartmentID = "D10", TakeTypeName = "A" });
            FrmTakeNumberClinicVerticalScreen2 frm = new FrmTakeNumberClinicVerticalScreen2();
            Assert.Equal("普通门诊\n(等候人数:1)", Button(frm, "buttons1").Text);

            // The start time is one second back so that the PDF search window also covers the
            // second in which the click happens.
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            KioskFixture.Click(Button(frm, "buttons1"));
            Assert.Equal("普通门诊" + Environment.NewLine + "(等候人数：2)", Button(frm, "buttons1").Text);
            string ticket = ClientCoreTests.WaitForPdf(start, "A002");
            Assert.Contains("普通门诊", ticket);

            // The second and third buttons are counted under rooms R11 and DR12, while department
            // D11 stays at zero.
            KioskFixture.Click(Button(frm, "buttons2"));
            KioskFixture.Click(Button(frm, "buttons3"));
            Assert.Equal(1, Waiting("R11"));
            Assert.Equal(1, Waiting("DR12"));
            Assert.Equal(0, Waiting("D11"));
        }

        [Fact]
        public void TalnoRexCountsAcrossTheThreeDepartments()
        {
            // With this switch on, the count on the D10 button also includes the number taken in
            // D12: 1 taken beforehand plus 1 from the click gives 2.
            KioskFixture.Setting("IsTalnoRex", "1");
            try
            {
                bfl.TakeDepNumber4Clinic(new Param { DepartmentID = "D12", TakeTypeName = "C" });
                FrmTakeNumberClinicVerticalScreen2 frm = new FrmTakeNumberClinicVerticalScreen2();
                KioskFixture.Click(Button(frm, "buttons1"));
                Assert.Equal("普通门诊" + Environment.NewLine + "(等候人数：2)", Button(frm, "buttons1").Text);
            }
            finally
            {
                // Restored even when an assertion fails, so later tests in the collection see the
                // switch off.
                KioskFixture.Setting("IsTalnoRex", "0");
            }
        }

        [Fact]
        public void OutOfPaperOrUnscannedAccessTakesNothing()
        {
            FrmTakeNumberClinicVerticalScreen2 frm = new FrmTakeNumberClinicVerticalScreen2();
            Label txtMsg = KioskFixture.Field<Label>(frm, "txtMsg");
            //成功取号会隐藏提示，之后的缺纸提示仍要显示出来
            frm.Show();
            KioskFixture.Click(Button(frm, "buttons1"));
            Assert.False(txtMsg.Visible);
            // With this printer status set, the click shows the paper message and takes no number.
            KioskFixture.PrinterStatus(56);
            try
            {
                KioskFixture.Click(Button(frm, "buttons1"));
                Assert.True(txtMsg.Visible);
                Assert.Equal("打印机无纸,请联系管理员添加纸后报到", txtMsg.Text);
            }
            finally
            {
                // Clearing the status here keeps later tests printing normally.
                KioskFixture.PrinterStatus(null);
                frm.Close();
            }

            // This global makes the form ask for a scan before it takes a number; the finally
            // block resets it to 0.
            Util.GlobalVariables.Self.Unlimitedaccess = 1;
            try
            {
                FrmTakeNumberClinicVerticalScreen2 locked = new FrmTakeNumberClinicVerticalScreen2();
                KioskFixture.Click(Button(locked, "buttons1"));
                Assert.Equal("请扫码后取号", KioskFixture.Field<Label>(locked, "txtMsg").Text);
            }
            finally
            {
                Util.GlobalVariables.Self.Unlimitedaccess = 0;
            }
            // Only the first click took a number: the out-of-paper click and the locked click
            // added nothing to D10.
            Assert.Equal(1, Waiting("D10"));
        }

        [Fact]
        public void TakeByCardTakesANumberForThatPatient()
        {
            FrmTakeNumberByReadCard main = new FrmTakeNumberByReadCard();
            string result = null;
            // Dialogs runs this callback for each message form the take opens. It presses buttons2
            // in the form's button panel and records the message shown.
            using (Dialogs dialogs = new Dialogs(f =>
            {
                FrmTakeNumberMessge take = (FrmTakeNumberMessge)f;
                KioskFixture.Click(take.panelButtons.Controls["buttons2"]);
                result = take.txtMsg.Text;
            }))
            {
                // Card 1001 belongs to a known patient, so Ok_Click reports success and the dialog
                // carries that patient's name.
                Assert.True((bool)KioskFixture.Invoke(main, "Ok_Click", "1001"));
                Assert.Equal("张三", dialogs.Single<FrmTakeNumberMessge>().PatiName);
            }
            Assert.Equal("取号成功：专家诊室  B001，等候人数 1", result);
            Queue taken = bfl.GetSelfQueue(new Param { DepartmentID = "D11", PatiInfoID = "1001" }).Rows.Single().queue;
            Assert.Equal("B001", taken.PrintQueueNO);
            Assert.Equal("R11", taken.RoomID);

            // An unknown card opens no dialog, and the message appears on the main form.
            KioskFixture.Invoke(main, "Ok_Click", "8888");
            Assert.Equal("卡号没有查询到有效信息，不能操作取号！", main.txtMsg.Text);
        }

        [Fact]
        public void HealthCodeOpensTheTakeNumberWindowOnce()
        {
            // Card 1003 should open the take-number window exactly once.
            CheckInScreenTests.HealthCodeInTheBoxIsHandledOnceOnTheUiThread(new FrmTakeNumberByReadCard(), "1003", 1);
        }
    }
}
