// 替身（stand-in）：医院排队服务器与电子健康卡平台。两者都在本机之外，这里用一个 HttpListener 进程
// 在 127.0.0.1 上代替：/Self/方法名 为排队服务（SelfBFL 调用），其余路径为健康卡平台（ECard 调用）。
// 数据从 seed.json 载入，保存在内存中，重启即恢复种子数据。
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    /// <summary>
    /// 替身服务器
    /// </summary>
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly QueueService Queue;
        private readonly HealthCardPlatform platform;

        public Server(int port, string seedFile)
        {
            JObject seed = JObject.Parse(File.ReadAllText(seedFile, Encoding.UTF8));
            Queue = new QueueService(seed);
            platform = new HealthCardPlatform(seed);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(ConfigurationManager.AppSettings["Port"]);
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["SeedFile"]);
            Server server = new Server(port, seed);
            server.Start();
            Console.WriteLine("stub server listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 开始监听（后台线程处理请求）
        /// </summary>
        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Loop) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string reply;
            int status = 200;
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                string path = context.Request.Url.AbsolutePath;
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + context.Request.HttpMethod + " " + path);
                object result;
                lock (this)
                {
                    if (path.StartsWith("/Self/", StringComparison.OrdinalIgnoreCase))
                        result = Queue.Call(path.Substring(6), string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body));
                    else
                        result = platform.Call(path, context.Request.QueryString["data"], body);
                }
                if (result == null)
                {
                    status = 404;
                    reply = JsonConvert.SerializeObject(new { result = "404", message = "未知接口: " + path });
                }
                else
                {
                    reply = result is JToken ? ((JToken)result).ToString(Formatting.None) : JsonConvert.SerializeObject(result);
                }
            }
            catch (Exception ex)
            {
                status = 500;
                reply = JsonConvert.SerializeObject(new { result = "500", message = ex.Message });
            }
            byte[] data = Encoding.UTF8.GetBytes(reply);
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is HttpListenerException || ex is IOException)
            {
                //客户端已断开（例如调用线程被中止）：这次应答无人接收
            }
        }
    }
}
