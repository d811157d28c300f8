using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.RptManager;
using NORTATRO.PELDEZA.Self.Help;
using Xunit;

namespace Tests
{
    [Collection("kiosk")]
    public class ClientCoreTests
    {
        private readonly KioskFixture fixture;
        private readonly SelfBFL bfl = new SelfBFL();

        public ClientCoreTests(KioskFixture fixture)
        {
            this.fixture = fixture;
            fixture.Reset();
        }

        private static Queue Entry(string serial)
        {
            return new Queue { SerialNumber = serial };
        }

        [Fact]
        public void CheckInRulesMoveEntriesToTheEndOfTheirLine()
        {
            ReturnSelfModel list = bfl.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "1002" });
            Assert.True(list.IsSuccess);
            Assert.Equal("李四", list.Info.Name);
            Assert.Equal(new[] { 0, 2, 6 }, list.Rows.Select(r => r.queue.StateID));
            Assert.Equal(3, bfl.GetSelfQueueNo(Entry("S0003")));

            ReturnSelfModel checkIn = bfl.SelfCheckIn(list.Rows[0].queue, new HelpModel());
            Assert.True(checkIn.IsSuccess);
            Assert.Equal(4, checkIn.QueueSum);
            ReturnSelfModel again = bfl.SelfCheckIn(list.Rows[0].queue, new HelpModel());
            Assert.False(again.IsSuccess);
            Assert.False(string.IsNullOrEmpty(again.Msg));

            Assert.False(bfl.SelfTreatmentCheckIn(list.Rows[1].queue).IsSuccess);
            Assert.Equal(2, bfl.SelfPassReturn(list.Rows[1].queue).QueueSum);
            Assert.Equal(2, bfl.SelfTreatmentCheckIn(list.Rows[2].queue).QueueSum);
            Assert.Equal(new[] { 1, 1, 1 }, bfl.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "1002" }).Rows.Select(r => r.queue.StateID));
        }

        [Fact]
        public void LookupsFilterByDepartmentAndExplainMissingCards()
        {
            Assert.Single(bfl.GetSelfQueue(new Param { DepartmentID = "D02", PatiInfoID = "1002" }).Rows);
            ReturnSelfModel unknown = bfl.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "8888" });
            Assert.False(unknown.IsSuccess);
            Assert.Equal("未查询到该卡号的患者信息", unknown.Msg);
            Assert.Equal("没有查询到该患者的排队信息", bfl.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "1009" }).Msg);

            Assert.Equal("孙九", bfl.GetCardInfo("1009").TList.Single().PatiName);
            Assert.Empty(bfl.GetCardInfo("8888").TList);
            Assert.Equal("3", bfl.GetPrintData(new List<Queue> { Entry("S0005"), Entry("S0003") }).Single().Executiontimes);
            Assert.True(bfl.GetWebService(new Param { PatiInfoID = "1001" }).IsSuccess);
            Assert.Equal("1001", fixture.Server.Queue.WebSignIns.Single());
        }

        [Fact]
        public void NumbersAreSequencedPerSourceAndTalnoRexCountsThreeDepartments()
        {
            Assert.Equal("A001", bfl.TakeDepNumber4Clinic(new Param { DepartmentID = "D10", TakeTypeName = "A" }).queue.PrintQueueNO);
            TakeNumberModel second = bfl.TakeDepNumber4Clinic(new Param { DepartmentID = "D10", TakeTypeName = "A" });
            Assert.Equal("A002", second.queue.PrintQueueNO);
            Assert.Equal(2, second.QueueSum);
            Assert.Equal("B001", bfl.TakeDepNumber4Clinic(new Param { DepartmentID = "D11", RoomID = "R11", DoctorID = "", TakeTypeName = "B" }).queue.PrintQueueNO);
            Assert.Equal(1, bfl.GetWaitPersonNumber(new Param { DepartmentID = "R11" }).QueueSum);

            TakeNumberModel rex = bfl.TakeDepNumber_TalnoRex(new Param { DepartmentID = "D12", DepartmentID2 = "D10", DepartmentID3 = "D11", TakeTypeName = "R" });
            Assert.Equal("R001", rex.queue.PrintQueueNO);
            Assert.Equal(3, rex.QueueSum);
            rex = bfl.TakeDepNumber_TalnoRex(new Param { DepartmentID = "D10", DepartmentID2 = "D11", DepartmentID3 = "D12", TakeTypeName = "R" });
            Assert.Equal("R002", rex.queue.PrintQueueNO);
            Assert.Equal(4, rex.QueueSum);
        }

        [Fact]
        public void ServerDownGivesAMessageInsteadOfThrowing()
        {
            fixture.Server.Stop();
            ReturnSelfModel result = bfl.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "1001" });
            Assert.False(result.IsSuccess);
            Assert.Equal("连接排队服务失败，请联系管理员", result.Msg);
            Assert.Equal(0, bfl.GetSelfQueueNo(Entry("S0003")));
            Assert.False(bfl.TakeDepNumber4Clinic(new Param { DepartmentID = "D10" }).IsSuccess);
        }

        /// <summary>
        /// 等待 CUPS-PDF 输出含有 expected 的新 PDF（打印是异步的），返回其文本，超时返回 null
        /// </summary>
        public static string WaitForPdf(DateTime after, string expected)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            for (int i = 0; i < 100; i++)
            {
                FileInfo[] pdfs = Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*.pdf") : new FileInfo[0];
                foreach (FileInfo pdf in pdfs.Where(f => f.LastWriteTimeUtc >= after && f.Length > 0))
                {
                    Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (text.Contains(expected))
                        return text;
                }
                Thread.Sleep(300);
            }
            return null;
        }

        [Fact]
        public void TicketTemplateIsFilledAndPrintedAsPdf()
        {
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            string msg = "";
            Dictionary<string, string> para = new Dictionary<string, string>
            {
                { "Title", "TicketTitle" }, { "PrintQueueNo", "Q777" }, { "PatiName", "Tester" }, { "WatingCount", "42" }, { "endtitle", "Bye" }
            };
            Assert.Equal(0, new FastRpt().Print(@"Report\QueueTicket.txt", para, null, ref msg));
            string text = WaitForPdf(start, "Q777");
            Assert.NotNull(text);
            foreach (string value in para.Values)
                Assert.Contains(value, text);
            Assert.DoesNotContain("[", text);

            Assert.Equal(-1, new FastRpt().Print(@"Report\Missing.txt", para, null, ref msg));
            Assert.Equal(@"报表模板不存在：Report\Missing.txt", msg);
        }

        [Fact]
        public void PrinterHelperRefusesWhenOutOfPaper()
        {
            KioskFixture.PrinterStatus(56);
            try
            {
                ReturnSelfModel state = new PrinterHelper().getPrintState();
                Assert.False(state.IsSuccess);
                Assert.Equal("打印机无纸,请联系管理员添加纸后报到", state.Msg);
            }
            finally
            {
                KioskFixture.PrinterStatus(null);
            }
            Assert.True(new PrinterHelper().getPrintState().IsSuccess);
        }
    }
}
