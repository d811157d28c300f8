// 替身（stand-in）：医院排队服务的规则（排队状态、排队位置、报到与取号）。
// 状态：0 未报到，1 排队中，2 过号，5 就诊中，6 诊结，7 离开。
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.BLL;
using NORTATRO.PELDEZA.Model.DB;
using NORTATRO.PELDEZA.Model.PELDEZAService;
using NORTATRO.PELDEZA.Model.Self;

namespace StubServer
{
    /// <summary>
    /// 队列中的一条记录及其排队先后
    /// </summary>
    public class Entry
    {
        public Queue Queue;
        public long Order;
        public string SourceID;
        public ViewQueue Print;
    }

    /// <summary>
    /// 排队服务
    /// </summary>
    public class QueueService
    {
        private readonly Dictionary<string, string> patients = new Dictionary<string, string>();
        private readonly Dictionary<string, string> names = new Dictionary<string, string>();
        private readonly List<Entry> entries = new List<Entry>();
        private readonly Dictionary<string, int> sequences = new Dictionary<string, int>();
        /// <summary>
        /// HIS 签到记录（卡号）
        /// </summary>
        public readonly List<string> WebSignIns = new List<string>();
        private long nextOrder;

        public QueueService(JObject seed)
        {
            foreach (JToken p in seed["patients"])
                patients[(string)p["CardNo"]] = (string)p["Name"];
            foreach (JToken d in seed["names"])
                names[(string)d["ID"]] = (string)d["Name"];
            foreach (JToken q in seed["queue"])
            {
                Entry e = new Entry { Queue = q.ToObject<Queue>(), Order = ++nextOrder };
                e.Queue.PatiInfoName = Name(e.Queue.PatiInfoID);
                e.Queue.DepartmentName = e.Queue.DepartmentName ?? Department(e.Queue.DepartmentID);
                e.SourceID = SourceOf(e.Queue.DepartmentID, e.Queue.RoomID, e.Queue.DoctorID);
                if (q["Print"] != null)
                    e.Print = q["Print"].ToObject<ViewQueue>();
                entries.Add(e);
            }
        }

        /// <summary>
        /// 按方法名分派，参数为请求 JSON
        /// </summary>
        public object Call(string method, JObject args)
        {
            switch (method)
            {
                case "GetSelfQueue": return GetSelfQueue(args["param"].ToObject<Param>());
                case "GetSelfQueueNo": return GetSelfQueueNo(args["queue"].ToObject<Queue>());
                case "SelfCheckIn": return Join(args["queue"].ToObject<Queue>(), 0, "报到成功");
                case "SelfPassReturn": return Join(args["queue"].ToObject<Queue>(), 2, "重新报到成功");
                case "SelfTreatmentCheckIn": return Join(args["queue"].ToObject<Queue>(), 6, "复诊报到成功");
                case "GetWebService": return GetWebService(args["param"].ToObject<Param>());
                case "GetPrintData": return GetPrintData(args["queues"].ToObject<List<Queue>>());
                case "GetWaitPersonNumber": return GetWaitPersonNumber(args["param"].ToObject<Param>());
                case "TakeDepNumber4Clinic": return TakeNumber(args["param"].ToObject<Param>(), false);
                case "TakeDepNumber_TalnoRex": return TakeNumber(args["param"].ToObject<Param>(), true);
                case "GetCardInfo": return GetCardInfo((string)args["cardNo"]);
                default: return null;
            }
        }

        #region 查询

        private string Name(string cardNo)
        {
            string name;
            return cardNo != null && patients.TryGetValue(cardNo, out name) ? name : null;
        }

        private string Department(string id)
        {
            string name;
            return id != null && names.TryGetValue(id, out name) ? name : id;
        }

        private static string SourceOf(string dept, string room, string doctor)
        {
            return !string.IsNullOrEmpty(doctor) ? doctor : !string.IsNullOrEmpty(room) ? room : dept;
        }

        /// <summary>
        /// 同一队列：同科室，排队方式 A 时同医生，否则同诊室
        /// </summary>
        private static bool SameLine(Queue a, Queue b)
        {
            if (a.DepartmentID != b.DepartmentID)
                return false;
            return a.QueueOrderType == "A" ? a.DoctorID == b.DoctorID : a.RoomID == b.RoomID;
        }

        /// <summary>
        /// 排队序号：排队中时为 1 + 前面排队的人数，否则为该队列排队人数
        /// </summary>
        public int Place(Entry e)
        {
            IEnumerable<Entry> line = entries.Where(x => x.Queue.StateID == 1 && SameLine(x.Queue, e.Queue));
            if (e.Queue.StateID == 1)
                return 1 + line.Count(x => x.Order < e.Order);
            return line.Count();
        }

        private Entry Find(Queue queue)
        {
            return queue == null ? null : entries.FirstOrDefault(x => x.Queue.SerialNumber == queue.SerialNumber);
        }

        private ReturnSelfModel GetSelfQueue(Param param)
        {
            string name = Name(param.PatiInfoID);
            if (name == null)
                return new ReturnSelfModel { IsSuccess = false, Msg = "未查询到该卡号的患者信息" };
            List<Entry> mine = entries.Where(x => x.Queue.PatiInfoID == param.PatiInfoID
                && (string.IsNullOrEmpty(param.DepartmentID) || param.DepartmentID == "All" || x.Queue.DepartmentID == param.DepartmentID)).ToList();
            if (mine.Count == 0)
                return new ReturnSelfModel { IsSuccess = false, Msg = "没有查询到该患者的排队信息" };
            return new ReturnSelfModel
            {
                IsSuccess = true,
                Rows = mine.Select(x => new QueueRow { queue = x.Queue, QueueSum = Place(x) }).ToList(),
                Info = new QueueInfo { Name = name, CardNo = param.PatiInfoID }
            };
        }

        private int GetSelfQueueNo(Queue queue)
        {
            Entry e = Find(queue);
            return e == null ? 0 : Place(e);
        }

        private List<ViewQueue> GetPrintData(List<Queue> queues)
        {
            return queues.Select(Find).Where(e => e != null && e.Print != null).Select(e => e.Print).ToList();
        }

        private TReslut<Search_Data_exchange_pati> GetCardInfo(string cardNo)
        {
            TReslut<Search_Data_exchange_pati> result = new TReslut<Search_Data_exchange_pati> { IsSuccess = true };
            string name = Name(cardNo);
            if (name != null)
                result.TList.Add(new Search_Data_exchange_pati { PatiID = cardNo, PatiName = name });
            return result;
        }

        #endregion

        #region 报到

        /// <summary>
        /// 报到（0→1）、重新报到（2→1）、复诊（6→1）：排到队尾
        /// </summary>
        private ReturnSelfModel Join(Queue queue, int fromState, string msg)
        {
            Entry e = Find(queue);
            if (e == null)
                return new ReturnSelfModel { IsSuccess = false, Msg = "没有找到该排队记录" };
            if (e.Queue.StateID != fromState)
                return new ReturnSelfModel { IsSuccess = false, Msg = "当前状态不能进行此操作" };
            e.Queue.StateID = 1;
            e.Order = ++nextOrder;
            return new ReturnSelfModel { IsSuccess = true, Msg = msg, QueueSum = Place(e) };
        }

        private Reslut GetWebService(Param param)
        {
            if (Name(param.PatiInfoID) == null)
                return new Reslut { IsSuccess = false, Msg = "HIS 中没有该患者" };
            WebSignIns.Add(param.PatiInfoID);
            return new Reslut { IsSuccess = true, Msg = "HIS 签到成功" };
        }

        #endregion

        #region 取号

        private int Waiting(IEnumerable<string> sources)
        {
            return entries.Count(x => x.Queue.StateID == 1 && sources.Contains(x.SourceID));
        }

        private TakeNumberModel GetWaitPersonNumber(Param param)
        {
            return new TakeNumberModel { IsSuccess = true, QueueSum = Waiting(new[] { param.DepartmentID }) };
        }

        /// <summary>
        /// 取号：号码为前缀 + 该号源的三位序号；合并取号时三个科室共用序号和等候人数
        /// </summary>
        private TakeNumberModel TakeNumber(Param param, bool talnoRex)
        {
            if (string.IsNullOrEmpty(param.DepartmentID))
                return new TakeNumberModel { IsSuccess = false, Msg = "没有配置取号科室" };
            string source = talnoRex ? param.DepartmentID : SourceOf(param.DepartmentID, param.RoomID, param.DoctorID);
            string[] sources = talnoRex
                ? new[] { param.DepartmentID, param.DepartmentID2, param.DepartmentID3 }.Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray()
                : new[] { source };
            string key = (param.TakeTypeName ?? "") + "|" + string.Join(",", sources.OrderBy(x => x));
            int seq;
            sequences.TryGetValue(key, out seq);
            sequences[key] = ++seq;

            Queue patient = param.queue ?? new Queue();
            Queue queue = new Queue
            {
                SerialNumber = "T" + (nextOrder + 1).ToString("D6"),
                PatiInfoID = patient.PatiInfoID,
                PatiInfoName = patient.PatiInfoName ?? Name(patient.PatiInfoID),
                DepartmentID = param.DepartmentID,
                DepartmentName = Department(param.DepartmentID),
                RoomID = talnoRex ? null : param.RoomID,
                DoctorID = talnoRex ? null : param.DoctorID,
                StateID = 1,
                PrintQueueNO = (param.TakeTypeName ?? "") + seq.ToString("D3"),
                AppointmentTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                Note = patient.Note
            };
            queue.RoomName = string.IsNullOrEmpty(queue.RoomID) ? "" : Department(queue.RoomID);
            queue.DoctorName = string.IsNullOrEmpty(queue.DoctorID) ? "" : Department(queue.DoctorID);
            entries.Add(new Entry { Queue = queue, Order = ++nextOrder, SourceID = source });
            return new TakeNumberModel { IsSuccess = true, Msg = "取号成功", QueueSum = Waiting(sources), queue = queue };
        }

        #endregion
    }
}
