/*
 * Wraps every call the kiosk makes to the queue service behind one private helper, Call. Each
 * public method passes three things: the service method name, an anonymous object whose property
 * names become the JSON keys (for example { param } is sent as {"param":{...}}), and a fallback
 * factory. Call POSTs that JSON to the configured ServiceUrl plus the method name and deserializes
 * the reply into the caller's result type. On any failure it logs the error and returns the
 * fallback, so callers get a value instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using NORTATRO.PELDEZA.Client.Common;
using NORTATRO.PELDEZA.Model;
using NORTATRO.PELDEZA.Model.BLL;
using NORTATRO.PELDEZA.Model.DB;
using NORTATRO.PELDEZA.Model.PELDEZAService;
using NORTATRO.PELDEZA.Model.Self;

namespace NORTATRO.PELDEZA.Client.BFL
{
    /// <summary>
    /// 自助机业务：以 JSON 调用排队服务（地址为配置 ServiceUrl + 方法名）
    /// </summary>
    public class SelfBFL
    {
        #region 报到

        /// <summary>
        /// 查询患者的排队信息
        /// </summary>
        public ReturnSelfModel GetSelfQueue(Param param)
        {
            // The fallback object leaves IsSuccess at its default of false and carries the
            // connection-failure text in Msg, so callers can check one flag.
            return Call("GetSelfQueue", new { param }, msg => new ReturnSelfModel { Msg = msg });
        }

        /// <summary>
        /// 查询排队序号，失败返回 0
        /// </summary>
        public int GetSelfQueueNo(Queue queue)
        {
            // The fallback ignores the message, so a failed call cannot be told apart from a real
            // queue number of 0.
            return Call("GetSelfQueueNo", new { queue }, msg => 0);
        }

        /// <summary>
        /// 报到
        /// </summary>
        public ReturnSelfModel SelfCheckIn(Queue queue, HelpModel help)
        {
            return Call("SelfCheckIn", new { queue, help }, msg => new ReturnSelfModel { Msg = msg });
        }

        /// <summary>
        /// 过号重新报到
        /// </summary>
        public ReturnSelfModel SelfPassReturn(Queue queue)
        {
            return Call("SelfPassReturn", new { queue }, msg => new ReturnSelfModel { Msg = msg });
        }

        /// <summary>
        /// 复诊报到
        /// </summary>
        public ReturnSelfModel SelfTreatmentCheckIn(Queue queue)
        {
            return Call("SelfTreatmentCheckIn", new { queue }, msg => new ReturnSelfModel { Msg = msg });
        }

        /// <summary>
        /// HIS 病人位置签到
        /// </summary>
        public Reslut GetWebService(Param param)
        {
            return Call("GetWebService", new { param }, msg => new Reslut { Msg = msg });
        }

        /// <summary>
        /// 获取报到小票的特殊打印数据，失败返回空列表
        /// </summary>
        public List<ViewQueue> GetPrintData(List<Queue> queues)
        {
            // An empty list on failure lets the caller loop over the result without a null check.
            return Call("GetPrintData", new { queues }, msg => new List<ViewQueue>());
        }

        #endregion

        #region 取号

        /// <summary>
        /// 号源等候人数
        /// </summary>
        public TakeNumberModel GetWaitPersonNumber(Param param)
        {
            return Call("GetWaitPersonNumber", new { param }, msg => new TakeNumberModel { Msg = msg });
        }

        /// <summary>
        /// 按科室/诊室/医生取号
        /// </summary>
        public TakeNumberModel TakeDepNumber4Clinic(Param param)
        {
            return Call("TakeDepNumber4Clinic", new { param }, msg => new TakeNumberModel { Msg = msg });
        }

        /// <summary>
        /// 三个科室合并取号
        /// </summary>
        public TakeNumberModel TakeDepNumber_TalnoRex(Param param)
        {
            return Call("TakeDepNumber_TalnoRex", new { param }, msg => new TakeNumberModel { Msg = msg });
        }

        /// <summary>
        /// 按卡号查询患者
        /// </summary>
        public TReslut<Search_Data_exchange_pati> GetCardInfo(string cardNo)
        {
            // The JSON key here is "cardNo", taken from the local variable name, so renaming the
            // parameter changes what the service receives.
            return Call("GetCardInfo", new { cardNo }, msg => new TReslut<Search_Data_exchange_pati> { Msg = msg });
        }

        #endregion

        #region 调用服务

        /// <summary>
        /// POST 参数到服务并解析应答；失败时记录日志并返回 failed(提示信息)
        /// </summary>
        private T Call<T>(string method, object args, Func<string, T> failed)
        {
            try
            {
                // The trailing slash is trimmed before "/" is appended, so ServiceUrl values
                // "…/api" and "…/api/" both produce "…/api/GetCardInfo".
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Util.Config.GetValue("ServiceUrl").TrimEnd('/') + "/" + method);
                req.Method = "POST";
                req.ContentType = "application/json";
                // The 10000 ms timeout applies to getting the request stream and the response, so
                // a hung service fails after about ten seconds.
                req.Timeout = 10000;
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(args));
                // ContentLength must be set before GetRequestStream is opened, and it has to match
                // the byte count written.
                req.ContentLength = data.Length;
                using (Stream stream = req.GetRequestStream())
                    stream.Write(data, 0, data.Length);
                // GetResponse throws a WebException for non-success HTTP status codes, so those
                // also end in the catch block rather than being deserialized.
                using (WebResponse resp = req.GetResponse())
                using (StreamReader reader = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
            }
            catch (Exception ex)
            {
                // The full exception, including the stack trace, goes to the Error log, while the
                // user sees only the fixed text below.
                Log.Error("调用排队服务 " + method + " 失败：" + ex);
                return failed("连接排队服务失败，请联系管理员");
            }
        }

        #endregion
    }
}
