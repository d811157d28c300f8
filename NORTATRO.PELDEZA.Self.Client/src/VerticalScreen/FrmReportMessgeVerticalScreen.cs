/*
 * Shows a patient's queue entries on a vertical kiosk screen and lets each one be checked in,
 * checked in again, checked in for a revisit or looked up, with a one-second countdown that closes
 * the form. The constructor builds the list through SetInfoMsg and, when there is exactly one
 * entry, acts on it at once; otherwise each TableRow's button raises btn_Click. Both routes pick
 * an action, call SelfBFL, then show either FrmReportSuccessVerticalScreen with a ReportSuccess
 * from GetReportSuccess or an FrmTipMsg with the returned message. CheckIn also refetches the
 * patient's queue, can upload to the health card service, notify HIS and print a ticket through
 * Print. The shared queueRows list is replaced after successful check-ins and by checkInALL_Click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Client.BFL;
using NORTATRO.PELDEZA.Client.Common;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.BLL;
using NORTATRO.PELDEZA.Model.Self;
using NORTATRO.PELDEZA.Self.Help;
using NORTATRO.PELDEZA.Self.UserControls;

namespace NORTATRO.PELDEZA.Self.Client.VerticalScreen
{
    public partial class FrmReportMessgeVerticalScreen : Form
    {
        /// <summary>
        /// Every server call on this screen goes through this one SelfBFL instance.
        /// </summary>
        SelfBFL selfBfl = new SelfBFL();
        Reslut hisQueue = new Reslut();
        /// <summary>
        /// Started by Init on Load; stopped before the form closes and before a row button's
        /// success dialog opens.
        /// </summary>
        public Timer CloseTimer = new Timer();
        /// <summary>
        /// Seconds left in the countdown, read from the ColseTime1 setting; the tick handler
        /// decrements it and closes the form when it reaches 0.
        /// </summary>
        public int CloseTime = Util.Extensions.ToInt(Util.GlobalVariables.Self.ColseTime1);

        string roomName = string.Empty;
        string serialNumber = string.Empty;

        //左右边距
        int widthIndex = 25;
        //上下边距
        int heightIndex = 5;

        /// <summary>
        /// 用户卡号
        /// </summary>
        public string CardNo = string.Empty;
        /// <summary>
        /// 患者队列信息
        /// </summary>
        List<QueueRow> queueRows = new List<QueueRow>();
        /// <summary>
        /// 患者信息
        /// </summary>
        QueueInfo queueInfo = new QueueInfo();
        /// <summary>
        /// Shared progress message form; CheckIn shows it before printing and pumps messages so it
        /// paints.
        /// </summary>
        FrmShowMsg frmMsg = new FrmShowMsg("");
        PrinterHelper PrinterHelper = new PrinterHelper();

        /// <summary>
        /// 读卡获取的二维码信息
        /// </summary>
        public string InData = null;
        public FrmReportMessgeVerticalScreen(List<QueueRow> rows, QueueInfo info, string cardno)
        {
            InitializeComponent();
            queueRows = rows;
            queueInfo = info;
            CardNo = cardno;
            // The list is built before the single-row shortcut so the row already has its
            // BtnState, which GetReportSuccess switches on.
            SetInfoMsg(rows, info);
            //如果queueRows.count=1，则直接报到成功。
            if (rows.Count == 1)
            {
                ReturnSelfModel value = new ReturnSelfModel();
                // A state with no case here, such as 5, leaves value as a new ReturnSelfModel, and
                // the branch below acts on whatever IsSuccess that holds.
                switch (rows[0].queue.StateID)
                {
                    //报到
                    case 0:
                        value = CheckIn(rows[0]);
                        break;
                    //详着信息
                    case 1:
                        // Details changes no state; it only asks for the current queue number so
                        // the success screen can show people ahead and wait time.
                        value.QueueSum = selfBfl.GetSelfQueueNo(rows[0].queue);
                        value.IsSuccess = true;
                        break;
                    //重新报到
                    case 2:
                        value = Reunion(rows[0]);
                        break;
                    //复诊报到
                    case 6:
                        value = Revisit(rows[0]);
                        break;
                }
                if (value.IsSuccess)
                {
                    // A refreshed row from the server replaces the local queue data; with none,
                    // only the patient name is filled in from the card info.
                    if (value.Rows.Count != 0)
                        rows[0].queue = value.Rows[0].queue;
                    else
                        rows[0].queue.PatiInfoName = info.Name;

                    // Shown from the constructor, before Load has started the countdown, so no
                    // timer runs behind this dialog.
                    FrmReportSuccessVerticalScreen f = new FrmReportSuccessVerticalScreen();
                    f.CardNo = CardNo;
                    f.rs = GetReportSuccess(rows[0],value.QueueSum);
                    f.frm = this;
                    f.ShowDialog();
                }
                else
                {
                    FrmTipMsg ft = new FrmTipMsg(value.Msg);
                    ft.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 绑定相关控件，和初始化各项数据
        /// </summary>
        void Init()
        {
            //加载界面时，开始倒计时;
            CloseTimer.Interval = 1000;
            // With CloseTime 30, the first tick shows 29 and sets CloseTime to 29; the thirtieth
            // tick brings it to 0 and closes the form.
            CloseTimer.Tick += (o, ee) =>
            {
                try
                {
                    //修改倒计时
                    Close.Text = string.Format("{0}s后将自动关闭，点击也可直接退出", (CloseTime - 1));
                    CloseTime--;
                    if (CloseTime == 0)
                    {
                        //时间到，关闭界面
                        CloseTimer.Stop();
                        // Close is the label field, which hides the inherited method, so
                        // base.Close() is needed to close the form.
                        base.Close();
                    }
                }
                catch { }
                finally
                {

                }
            };
            CloseTimer.Start();
        }

        /// <summary>
        /// 设置患者信息及队列列表
        /// </summary>
        /// <param name="info"></param>
        public void SetInfoMsg(List<QueueRow> rows, QueueInfo info)
        {
            // Clearing the panel disposes the old rows before new TableRows, each with its own
            // click handler, are added.
            foreach (Control old in panelTable.Controls.Cast<Control>().ToList())
                old.Dispose();
            panelTable.Controls.Clear();
            InfoMsg InfoMsg = new InfoMsg(info);
            // The info block and rows keep a 25-pixel margin on both sides; with the designer's
            // 1053-pixel panel each is 1003 pixels wide.
            InfoMsg.Width = panelTable.Width - widthIndex * 2;
            InfoMsg.Location = new Point(widthIndex, heightIndex);
            InfoMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelTable.Controls.Add(InfoMsg);
            int i = 0;

            foreach (var item in rows)
            {
                // These assignments change the caller's QueueRow objects, and the BtnState set
                // here is what GetReportSuccess later matches on.
                item.queue.DoctorName = item.queue.DoctorName == null ? "分配中" : item.queue.DoctorName;
                item.State = GetStateByStateID(item.queue.StateID);
                item.BtnState = GetBtnStateByStateID(item.queue.StateID);

                TableRow tabRow = new TableRow(item);
                tabRow.Width = panelTable.Width - widthIndex * 2;
                // Rows stack below the info block: with an info height of 100 and a row height of
                // 80, row 0 sits at y 110 and row 1 at 195.
                tabRow.Location = new Point(widthIndex, InfoMsg.Height + 2 * heightIndex + (tabRow.Height + heightIndex) * i);
                tabRow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panelTable.Controls.Add(tabRow);
                // Each row's button is routed to btn_Click with the chosen action and that row's
                // QueueRow.
                tabRow.OkBtnClick += new TableRow.OkBtn(btn_Click);
                i++;
            }
        }
        /// <summary>
        /// 获取队列状态实体
        /// </summary>
        /// <param name="stateid"></param>
        /// <returns></returns>
        private string GetStateByStateID(int stateid)
        {
            // Unknown state IDs, such as 7, show no state text.
            switch (stateid)
            {
                case 0: return "未报到";
                case 1: return "正在排队";
                case 2: return "已过号";
                case 5: return "正在就诊";
                case 6: return "已诊结";
                //默认值
                default: return "";
            }
        }

        //获取按钮状态
        private string GetBtnStateByStateID(int stateid)
        {
            // These labels are the keys GetReportSuccess switches on, so changing one here needs
            // the same change there; states 1 and 5 share the details label.
            switch (stateid)
            {
                case 0: return "点击报到";
                case 1: return "详情";
                case 2: return "重新报到";
                case 5: return "详情";
                case 6: return "复诊";
                default: return "";
            }
        }

        /// <summary>
        /// 组合报到成功的文本信息
        /// </summary>
        /// <returns></returns>
        private ReportSuccess GetReportSuccess(QueueRow row,int queueNo)
        {
            string msg = string.Empty;

            // A BtnState outside these four leaves the headline empty.
            switch (row.BtnState)
            {
                case "点击报到": msg = "报到成功！"; break;
                case "详情": msg = "详细信息："; break;
                case "重新报到": msg = "报到成功！"; break;
                case "复诊": msg = "复诊成功！"; break;
            }
            // RoomName is blanked when empty or when it contains 普通. queueNo counts this patient,
            // so queueNo 4 with a WaitTime setting of 5 gives 3 ahead and a wait of 15. The state
            // text is the same for every action.
            ReportSuccess rs = new ReportSuccess()
            {
                Msg = msg,
                Name = row.queue.PatiInfoName,
                CardNo = row.queue.PatiInfoID,
                DepartmentName = row.queue.DepartmentName,
                RoomName = string.IsNullOrEmpty(row.queue.RoomName) ? "" : row.queue.RoomName.Contains("普通") ? "" : row.queue.RoomName,
                DoctorName = row.queue.DoctorName,
                QueueState = "正在排队",
                QueueAheadSum = (queueNo - 1).ToString(),
                waitTime = ((queueNo - 1) * Util.GlobalVariables.Self.WaitTime).ToString(),
                Rsrct = row.queue.RsrctypeID,
                QueueOrderType = row.queue.QueueOrderType
            };
            return rs;
        }

        /// <summary>
        /// 报到事件
        /// </summary>
        /// <param name="row"></param>
        private ReturnSelfModel CheckIn(QueueRow row)
        {
            // With ticket printing on, a printer that is not ready stops the check-in before the
            // server is called, and its result goes back to the caller.
            if (Util.GlobalVariables.Self.IsShowPrint)
            {
                ReturnSelfModel pr = PrinterHelper.getPrintState();
                if (!pr.IsSuccess)
                {
                    FrmTipMsg ft = new FrmTipMsg(pr.Msg);
                    ft.ShowDialog();
                    return pr;
                }
            }
            // The check-in request carries the IsOpenSelfConfig setting.
            ReturnSelfModel value = selfBfl.SelfCheckIn(row.queue, new HelpModel() { IsOpenSelfConfig = Util.GlobalVariables.Self.IsOpenSelfConfig });
            Log.Debug("服务端SelfCheckIn报到接口调用完毕，返回的IsSuccess值为" + value.IsSuccess.ToString());
            Log.Debug("准备重新获取自助机患者报到打印记录。。。");

            //重新获取病人是否有多次报道;
            ReturnSelfModel resReturnSelf = selfBfl.GetSelfQueue(new Param()
            {
                DepartmentID = string.IsNullOrEmpty(Util.GlobalVariables.Self.SelfDepID) ? "All" : Util.GlobalVariables.Self.SelfDepID,
                PatiInfoID = row.queue.PatiInfoID
            });
            // The queue was refetched above for all departments when SelfDepID is empty; only on
            // success does it replace queueRows and the returned Rows, which the constructor then
            // reads.
            if (value.IsSuccess)
            {
                queueRows = resReturnSelf.Rows;
                value.Rows = resReturnSelf.Rows;
            }
            //电子健康码上传数据
            if (Util.GlobalVariables.Self.IsShowEHReadCard)
            {
                Log.Debug("启用IsShowEHReadCard开关，准备向电子健康码上传数据。。。");
                // The upload runs whether or not the check-in succeeded; the request string joins
                // InData with fixed fields and the department ID.
                string Encrypt = InData + "|01|010102|" + row.queue.DepartmentID;

                string ReStr = null;
                global::ElectronicHealthCard.ECard ElectronicHealthCard = new global::ElectronicHealthCard.ECard();
                // Only a return value of 1 is logged; any other result passes without a log entry.
                if (ElectronicHealthCard.asynQRcodeStaticVerify(Encrypt, ref ReStr) == 1)
                {
                    System.Console.WriteLine("上传数据成功！");
                    Log.Debug("电子健康码上传数据成功！");
                }
            }
            //启用webST开关，且报到成功后，调用HIS接口，完成HIS病人位置签到
            if (Util.GlobalVariables.Self.webST && value.IsSuccess)
            {

                Log.Debug("启用webST开关，且IsSuccess为成功，调用HIS接口。。。");
                // The HIS location check-in is sent only after a successful check-in, and its
                // result is not examined.
                selfBfl.GetWebService(new Param() { PatiInfoID = row.queue.PatiInfoID });
            }


            //报到成功才打印小票
            if (Util.GlobalVariables.Self.IsShowPrint && value.IsSuccess)
            {
                String strHISprintinfo = String.Empty;

                frmMsg.Show();
                Log.Debug("弹出【打印中】提示窗口。。。");
                // DoEvents lets the progress form paint before the blocking print calls below.
                Application.DoEvents();

                if (Util.GlobalVariables.Self.IsPrintSpecialField)
                {
                    Log.Debug("进入示例诊所打印方法");
                    List<Queue> curRows = new List<Queue>();
                    curRows.Add(row.queue);
                    Log.Debug("准备重新获取自助机患者报到打印记录。。。");
                    List<ViewQueue> patients = selfBfl.GetPrintData(curRows);
                    Log.Debug("获取到的数据条数为：" + patients.Count);

                    if (patients.Count > 0)
                    {
                        try
                        {
                            var patient = patients[0];
                            // Remaining count is total minus executed, for example 10 and 3 give
                            // 7; a non-numeric value throws and is caught below, so nothing
                            // prints.
                            string balancenumber = (int.Parse(patient.Totalnumber) - int.Parse(patient.Executiontimes)).ToString();


                            Log.Debug("准备FastReport打印");
                            Print(Util.GlobalVariables.Self.RptFileName, Util.GlobalVariables.Self.HospitalName,
                              row.queue.PrintQueueNO, row.queue.PatiInfoID, row.queue.PatiInfoName, row.queue.DepartmentName,
                              row.queue.RoomName, row.queue.DoctorName, row.QueueSum.ToString(), Util.GlobalVariables.Self.Printendtitle, row.queue.SerialNumber,
                              patient.Drugname, patient.Diagnosis, patient.Totalnumber, patient.Executiontimes, balancenumber, patient.PATIID
                              );
                            // Msg is cleared only after Print returns without an exception.
                            value.Msg = "";
                        }
                        catch (Exception ex)
                        {
                            Log.Error("打印异常：" + ex.ToString());
                        }
                    }
                }
                else
                {
                    //获取打印信息，重新取库中打印信息;
                    for (int i = 0; i < resReturnSelf.Rows.Count; i++)
                    {
                        // Matching by SerialNumber picks the refreshed record for this row, from
                        // which the printed queue number and patient ID are taken.
                        if (resReturnSelf.Rows[i].queue.SerialNumber == row.queue.SerialNumber)
                        {
                            row.queue.PrintQueueNO = resReturnSelf.Rows[i].queue.PrintQueueNO;
                            //处理排队序号显示;
                            if (resReturnSelf.Rows[i].QueueSum > 0)
                            {
                                // The printed waiting count is one less than QueueSum, so 3 prints
                                // as 2; a QueueSum of 0 keeps the row's previous value.
                                row.QueueSum = resReturnSelf.Rows[i].QueueSum - 1;
                            }
                            row.queue.PatiInfoID = resReturnSelf.Rows[i].queue.PatiInfoID;

                        }
                    }

                    // {0} in the Printendtitle setting becomes the patient name and {1} becomes
                    // strHISprintinfo, which is empty in this path.
                    string endtitleMsg = Util.GlobalVariables.Self.Printendtitle.Replace("{0}", row.queue.PatiInfoName);
                    endtitleMsg = endtitleMsg.Replace("{1}", strHISprintinfo);

                    Log.Debug("准备FastReport打印");
                    // This path passes an empty serial number and leaves the drug and visit-count
                    // fields at their empty defaults.
                    Print(Util.GlobalVariables.Self.RptFileName, Util.GlobalVariables.Self.HospitalName,
                      row.queue.PrintQueueNO, row.queue.PatiInfoID, row.queue.PatiInfoName, row.queue.DepartmentName,
                      row.queue.RoomName, row.queue.DoctorName, row.QueueSum.ToString(), endtitleMsg, "");
                    strHISprintinfo = string.Empty;
                }
            }

            return value;
        }
        /// <summary>
        /// 重新报道事件
        /// </summary>
        /// <param name="row"></param>
        private ReturnSelfModel Reunion(QueueRow row)
        {
            return selfBfl.SelfPassReturn(row.queue);
        }

        /// <summary>
        /// 复诊报道事件
        /// </summary>
        /// <param name="row"></param>
        private ReturnSelfModel Revisit(QueueRow row)
        {
            return selfBfl.SelfTreatmentCheckIn(row.queue);
        }

        /// <summary>
        /// 数据broder的事件
        /// </summary>
        private void btn_Click(TableRow.OtherBtnChange otherBtn, QueueRow row)
        {
            ReturnSelfModel value = new ReturnSelfModel();
            // Mirrors the constructor's single-row switch, but chooses by the row button's action
            // rather than StateID and copies no refreshed queue data back into the row.
            switch (otherBtn)
            {
                case TableRow.OtherBtnChange.Report:
                    value = CheckIn(row);
                    break;
                case TableRow.OtherBtnChange.Details:
                    value.QueueSum = selfBfl.GetSelfQueueNo(row.queue);
                    value.IsSuccess = true;
                    break;
                case TableRow.OtherBtnChange.Reunion:
                    value = Reunion(row);
                    break;
                case TableRow.OtherBtnChange.Revisit:
                    value = Revisit(row);
                    break;
            }
            if (value.IsSuccess)
            {
                FrmReportSuccessVerticalScreen f = new FrmReportSuccessVerticalScreen();
                f.CardNo = CardNo;
                f.rs = GetReportSuccess(row, value.QueueSum);
                f.frm = this;
                // The countdown stops only on success, so this form cannot close itself while the
                // success dialog is open; after a failure tip the countdown keeps running.
                CloseTimer.Stop();
                f.ShowDialog();
            }
            else
            {
                FrmTipMsg ft = new FrmTipMsg(value.Msg);
                ft.ShowDialog();
            }


        }

        private void Print(string RptFileName, string Title, string PrintQueueNo, string PatiInfoID, string PatiName, string DetartmentName, string RoomName, string DoctorName,
            string WatingCount, string endtitle, string SerialNumber = "", string Drugname = "", string Diagnosis = "", string Totalnumber = "", string Executiontimes = "", string Residuetimes = "", string PATIID = "")
        {
            Log.Debug("进入打印方法");
            Log.Debug("打印数据输出：" + RptFileName + "," + Title + "," + PrintQueueNo + "," + PatiInfoID + "," + PatiName + "," + DetartmentName +
                "," + RoomName + "," + DoctorName + "," + WatingCount + "," + endtitle + "," + SerialNumber + "," +
                Drugname + "," + Diagnosis + "," + Totalnumber + "," + Executiontimes + "," + Residuetimes + "," + PATIID);
            // Keys go to FastRpt.Print as named values; Add would throw on a repeated key, and
            // each key here is distinct. The DetartmentName argument fills the DepartmentName
            // entry.
            Dictionary<string, string> para = new Dictionary<string, string>();
            para.Add("Title", Title);
            para.Add("SerialNumber", SerialNumber);
            para.Add("PrintQueueNo", PrintQueueNo);
            para.Add("PatiInfoID", PatiInfoID);
            para.Add("PatiName", PatiName);
            para.Add("DepartmentName", DetartmentName);
            para.Add("RoomName", RoomName);
            para.Add("DoctorName", DoctorName);
            para.Add("WatingCount", WatingCount);
            para.Add("endtitle", endtitle);
            para.Add("Drugname", Drugname);
            para.Add("Diagnosis", Diagnosis);
            para.Add("Totalnumber", Totalnumber);
            para.Add("Executiontimes", Executiontimes);
            para.Add("Residuetimes", Residuetimes);
            para.Add("PATIID", PATIID);

            string msg = "";
            RptManager.FastRpt f = new RptManager.FastRpt();
            // A result of 0 is logged as success; any other value logs the message FastRpt
            // returned through msg.
            int result = f.Print(RptFileName, para, null, ref msg);
            if (result == 0)
            {
                Log.Debug("打印成功");
            }
            else
            {
                Log.Debug("打印失败:" + msg);
            }
        }

        private void FrmReportMessgeVerticalScreen_Load(object sender, EventArgs e)
        {
            // When the showCheckIn setting is true, the check-in-all button is hidden.
            if (Util.GlobalVariables.Self.showCheckIn)
            {
                checkInALL.Visible = false;
            }

            // The countdown starts on Load, after any dialog opened by the constructor has closed.
            Init();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            // The timer is stopped before the form closes so a pending tick cannot close it again.
            // Closed rather than disposed, so the main screen's ShowDialog returns.
            CloseTimer.Stop();
            base.Close();
        }

        /// <summary>
        /// Same as the exit label: stop the countdown, then close the form.
        /// </summary>
        private void lblReturn_Click(object sender, EventArgs e)
        {
            CloseTimer.Stop();
            base.Close();
        }

        private void checkInALL_Click(object sender, EventArgs e)
        {
            // Rows in state 1, 5 or 7 are skipped; all others, including state 2 and 6 rows, go
            // through CheckIn rather than Reunion or Revisit. A successful CheckIn replaces
            // queueRows, so later passes index the refreshed list with the same i.
            for (int i = 0; i < queueRows.Count; i++)
            {
                if (queueRows[i].queue.StateID == 1 || queueRows[i].queue.StateID == 5 || queueRows[i].queue.StateID == 7)
                    continue;
                // Results are ignored here; CheckIn can still show its own printer tip for each
                // row.
                CheckIn(queueRows[i]);
            }
            //重新更新;
            ReturnSelfModel rs = selfBfl.GetSelfQueue(new Param()
            {
                DepartmentID = string.IsNullOrEmpty(Util.GlobalVariables.Self.SelfDepID) ? "All" : Util.GlobalVariables.Self.SelfDepID,
                PatiInfoID = queueInfo.CardNo
            });
            // The refresh looks up the card holder's CardNo as PatiInfoID and rebuilds the table
            // from the returned rows and info.
            queueRows = rs.Rows;
            SetInfoMsg(rs.Rows, rs.Info);
        }
    }

}
