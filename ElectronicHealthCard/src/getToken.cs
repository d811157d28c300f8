/*
 * Keeps an access token for a public web API cached in config.xml and renews it once its stored
 * expiry has passed. isexist_token reads the token and the expiry from the file, calls get_token
 * for a new token over HTTP when needed, and writes the new token and expiry back.
 */
using System;
using System.Text;
using System.Xml;
using System.Net;
using System.IO;
using Newtonsoft.Json.Linq;
namespace ElectronicHealthCard
{
    class getToken
    {
        public accessToken get_token()
        {
            string appId="your_app_id";
            string appSecret = @"your_app_secret";
            // GET to the token endpoint with the client_credential grant. Errors throw to the
            // caller, since neither method has a catch.
            string access_url = @"https://api.weixin.qq.com/cgi-bin/token?grant_type=client_credential&appid=" + appId + @"&secret=" + appSecret;
            System.Net.HttpWebRequest req = (HttpWebRequest)System.Net.HttpWebRequest.Create(access_url);
            req.Method = "GET";
            System.Net.HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
            System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream(), Encoding.UTF8);
            string json = sr.ReadToEnd();
            sr.Close();
            resp.Close();
            // Newtonsoft matches the access_token and expires_in keys to these properties,
            // ignoring case.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<accessToken>(json);
          

        }

        /// <summary>
        /// 判断token是否已过期
        /// </summary>
        /// <returns>Access_Token值</returns>
        public string isexist_token()
        {
            string result = string.Empty;
            DateTime YouXRQ;
            //定义一个绝对路径
            string filePath = Path.GetFullPath("config.xml");
            //把XML文件读取出来
            StreamReader sr = new StreamReader(filePath, Encoding.UTF8);
            //创建一个XML对像
            XmlDocument xd = new XmlDocument();
            // A null resolver stops XmlDocument from fetching external DTDs or entities while
            // loading.
            xd.XmlResolver = null;
            //加载XML文件
            xd.Load(sr);
            sr.Close();
            sr.Dispose();
            //获取节点值
            result = xd.SelectSingleNode("xml").SelectSingleNode("Access_Token").InnerText;
            //获取有效期
            YouXRQ = Convert.ToDateTime(xd.SelectSingleNode("xml").SelectSingleNode("Access_YouXRQ").InnerText);
            // The expiry is written with DateTime.ToString and read with Convert.ToDateTime, both
            // in the current culture. The base time is taken before the request, so an expires_in
            // of 7200 sets the expiry two hours after that moment.
            if (DateTime.Now > YouXRQ)
            {
                DateTime newdatatime = DateTime.Now;
                accessToken token = get_token();
                xd.SelectSingleNode("xml").SelectSingleNode("Access_Token").InnerText = token.access_Token;
                newdatatime = newdatatime.AddSeconds(int.Parse(token.expires_In));
                xd.SelectSingleNode("xml").SelectSingleNode("Access_YouXRQ").InnerText = newdatatime.ToString();
                xd.Save(filePath);
                result = token.access_Token;
            }
            return result;
        }


        public class accessToken {

            private string access_token;//令牌

            public string access_Token
            {
                get { return access_token; }
                set { access_token = value; }
            }

            private string expires_in;//过期时间

            public string expires_In
            {
                get { return expires_in; }
                set { expires_in = value; }
            }

        }
    }
}
