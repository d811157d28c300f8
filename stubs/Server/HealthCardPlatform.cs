// 替身（stand-in）：电子健康卡平台（ECard 通过 HTTP 调用）。校验 aPIVerify 签名（与 ECard.signStr 相同的算法），
// 记住注册的居民，按居民发放静态二维码，验证二维码返回居民与卡号，回答卡是否存在。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    /// <summary>
    /// 电子健康卡平台
    /// </summary>
    public class HealthCardPlatform
    {
        private readonly string appid;
        private readonly string secretkey;
        private readonly Dictionary<string, JObject> residents = new Dictionary<string, JObject>();
        private readonly Dictionary<string, string> codes = new Dictionary<string, string>();
        private readonly HashSet<string> secrets = new HashSet<string>();
        private int cardSeq;

        public HealthCardPlatform(JObject seed)
        {
            appid = (string)seed["health"]["appid"];
            secretkey = (string)seed["health"]["secretkey"];
        }

        /// <summary>
        /// 按路径分派，未知路径返回 null
        /// </summary>
        public object Call(string path, string query, string body)
        {
            switch (path.ToLowerInvariant())
            {
                case "/time/getcurrenttime":
                    return new JObject { ["result"] = "0", ["data"] = DateTime.Now.ToString("yyyyMMddHHmmss") };
                case "/hospitalregsecret/getrsa":
                    return new JValue(IssueSecret(query));
            }
            JObject req = JObject.Parse(body);
            string error = Check(req, path.ToLowerInvariant() != "/qrcode/verify-static-by-terminal");
            if (error != null)
                return Fail(error);
            switch (path.ToLowerInvariant())
            {
                case "/ecard/register-by-terminal": return Register(req);
                case "/qrcode/apply-static-by-terminal": return Apply(req);
                case "/qrcode/verify-static-by-terminal": return Verify(req);
                case "/ecard/exist-by-terminal": return Exist(req);
                default: return null;
            }
        }

        private static JObject Fail(string message)
        {
            return new JObject { ["result"] = "1", ["message"] = message, ["data"] = "", ["mac"] = "" };
        }

        /// <summary>
        /// 终端密钥：由种子（机器码&amp;随机数&amp;时间 的 Base64）派生
        /// </summary>
        private string IssueSecret(string seed)
        {
            string text = Encoding.UTF8.GetString(Convert.FromBase64String(seed ?? ""));
            if (text.Split('&').Length != 3)
                throw new ArgumentException("终端密钥种子格式错误");
            string secret = Convert.ToBase64String(new HMACSHA1(Encoding.UTF8.GetBytes(secretkey)).ComputeHash(Encoding.UTF8.GetBytes(text)));
            secrets.Add(secret);
            return secret;
        }

        /// <summary>
        /// 校验签名：Base64(小写十六进制 HMACSHA1(appid&amp;time&amp;nonce_Str, secretkey))
        /// </summary>
        private string Check(JObject req, bool needSecret)
        {
            JToken v = req["aPIVerify"];
            if (v == null || (string)v["appid"] != appid)
                return "应用ID错误";
            string text = appid + "&" + (string)v["time"] + "&" + (string)v["nonce_Str"];
            byte[] hash = new HMACSHA1(Encoding.UTF8.GetBytes(secretkey)).ComputeHash(Encoding.UTF8.GetBytes(text));
            string hex = BitConverter.ToString(hash).Replace("-", "").ToLower();
            if ((string)v["sign"] != Convert.ToBase64String(Encoding.UTF8.GetBytes(hex)))
                return "签名验证失败";
            if (needSecret && !secrets.Contains((string)req["terminalSecret"] ?? ""))
                return "终端密钥无效";
            return null;
        }

        private static string Key(JObject req)
        {
            return (string)req["certType"] + ":" + (string)req["certID"];
        }

        private JObject Register(JObject req)
        {
            JObject resident;
            string message = "已注册";
            if (!residents.TryGetValue(Key(req), out resident))
            {
                JObject info = req["residentInfo"] as JObject ?? new JObject();
                resident = new JObject
                {
                    ["name"] = req["name"],
                    ["gender"] = info["gender"],
                    ["nation"] = info["nation"],
                    ["birthDate"] = info["birthDate"],
                    ["address"] = info["address"],
                    ["phone"] = info["phone"],
                    ["cardNumber"] = "EHC" + (++cardSeq).ToString("D10")
                };
                residents[Key(req)] = resident;
                message = "注册成功";
            }
            return new JObject { ["result"] = "0", ["data"] = resident["cardNumber"], ["message"] = message, ["mac"] = "" };
        }

        private JObject Apply(JObject req)
        {
            JObject resident;
            if (!residents.TryGetValue(Key(req), out resident))
                return Fail("居民未注册");
            string code = codes.FirstOrDefault(c => c.Value == Key(req)).Key;
            if (code == null)
            {
                code = Guid.NewGuid().ToString("N").ToUpperInvariant();
                codes[code] = Key(req);
            }
            return new JObject
            {
                ["result"] = "0",
                ["message"] = "申请成功",
                ["mac"] = "",
                ["data"] = new JObject { ["staticQrcode"] = code, ["name"] = resident["name"] },
                ["family"] = new JArray()
            };
        }

        private JObject Verify(JObject req)
        {
            string key;
            if (!codes.TryGetValue((string)req["data"] ?? "", out key))
                return Fail("二维码无效");
            JObject r = residents[key];
            return new JObject
            {
                ["result"] = "0",
                ["message"] = "验证成功",
                ["data"] = new JObject
                {
                    ["residentInfoModel"] = new JObject
                    {
                        ["name"] = r["name"], ["gender"] = r["gender"], ["nation"] = r["nation"],
                        ["birthDate"] = r["birthDate"], ["address"] = r["address"], ["phone"] = r["phone"]
                    },
                    ["entityCardModel"] = new JObject { ["cardNumber"] = r["cardNumber"] }
                }
            };
        }

        private JObject Exist(JObject req)
        {
            JObject resident;
            if (!residents.TryGetValue(Key(req), out resident))
                return new JObject { ["result"] = "1", ["data"] = "", ["message"] = "健康卡不存在" };
            return new JObject { ["result"] = "0", ["data"] = resident["cardNumber"], ["message"] = "健康卡已存在" };
        }
    }
}
