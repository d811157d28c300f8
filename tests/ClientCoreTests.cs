/*
 * Exercises the client business layer and report printing against the shared kiosk fixture. It
 * covers queue calls made while the queue server is down, a ticket template printed to PDF and
 * read back with pdftotext, and the printer-status check driven by a status file that the fixture
 * writes. Each test instance resets the fixture's server first, so seed data changed by one test
 * does not carry into the next.
 */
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
    /// <summary>
    /// The "kiosk" collection shares one KioskFixture and runs these tests one after another with
    /// the other classes that change the same server, database and files.
    /// </summary>
    [Collection("kiosk")]
    public class ClientCoreTests
    {
        private readonly KioskFixture fixture;
        private readonly SelfBFL bfl = new SelfBFL();

        public ClientCoreTests(KioskFixture fixture)
        {
            this.fixture = fixture;
            // Restarting here brings the seed data back and starts the server again after a test
            // such as the server-down case stopped it.
            fixture.Reset();
        }

        private static Queue Entry(string serial)
        {
            return new Queue { SerialNumber = serial };
        }

        [Fact]
        public void ServerDownGivesAMessageInsteadOfThrowing()
        {
            fixture.Server.Stop();
            // With the server stopped, each call must report failure through its return value
            // instead of throwing: a message, a queue number of 0, or IsSuccess false.
            ReturnSelfModel result = bfl.GetSelfQueue(new Param { DepartmentID = "All", PatiInfoID = "1001" });
            Assert.False(result.IsSuccess);
            Assert.Equal("连接排队服务失败，请联系管理员", result.Msg);
            Assert.Equal(0, bfl.GetSelfQueueNo(Entry("S0003")));
            Assert.False(bfl.TakeDepNumber4Clinic(new Param { DepartmentID = "D10" }).IsSuccess);
        }

        /// <summary>
        /// after 之后 CUPS-PDF 输出的 PDF
        /// </summary>
        public static FileInfo[] PdfsSince(DateTime after)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            FileInfo[] pdfs = Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*.pdf") : new FileInfo[0];
            // Only files written at or after the cutoff and longer than zero bytes count, so older
            // output and a PDF still being created are skipped.
            return pdfs.Where(f => f.LastWriteTimeUtc >= after && f.Length > 0).ToArray();
        }

        /// <summary>
        /// 等待 CUPS-PDF 输出含有 expected 的新 PDF（打印是异步的），返回其文本，超时返回 null
        /// </summary>
        public static string WaitForPdf(DateTime after, string expected)
        {
            // Polls up to 100 times with a 300 ms pause, about 30 seconds in all, because printing
            // finishes after Print has returned.
            for (int i = 0; i < 100; i++)
            {
                foreach (FileInfo pdf in PdfsSince(after))
                {
                    // With "-" as the output file, pdftotext writes the text to standard output,
                    // which is read to the end before WaitForExit so a full pipe cannot stall the
                    // process.
                    Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    // Other new PDFs may exist, so only the one containing the expected text is
                    // accepted.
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
            // Starting one second early leaves room for coarse file timestamps, so the new PDF is
            // not missed.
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

            // A missing template returns -1 and reports the path in msg instead of printing.
            Assert.Equal(-1, new FastRpt().Print(@"Report\Missing.txt", para, null, ref msg));
            Assert.Equal(@"报表模板不存在：Report\Missing.txt", msg);
        }

        [Fact]
        public void PrinterHelperRefusesWhenOutOfPaper()
        {
            // Status 56 must make getPrintState refuse with the out-of-paper message; the finally
            // block deletes the file so later tests see a normal printer, which the last assertion
            // confirms.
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
