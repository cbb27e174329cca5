// Stand-in for the electronic archive server that U8Service.ArchiveApply and StatusQuery talk to: no package
// serves it. It checks appid and appsecret, keeps the applications it accepts and answers receipt queries from them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    /// <summary>
    /// 电子档案服务器替身
    /// </summary>
    public class ArchiveServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, JObject> applications = new Dictionary<string, JObject>();
        private readonly string appid;
        private readonly string appsecret;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="port">端口,监听 http://127.0.0.1:port/</param>
        /// <param name="appid">应用ID</param>
        /// <param name="appsecret">应用密钥</param>
        public ArchiveServer(int port, string appid, string appsecret)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            this.appid = appid;
            this.appsecret = appsecret;
        }

        /// <summary>
        /// ArchiveServer.exe PORT APPID APPSECRET
        /// </summary>
        /// <param name="args"></param>
        public static void Main(string[] args)
        {
            new ArchiveServer(int.Parse(args[0]), args[1], args[2]).Start();
            Console.WriteLine("archive server stand-in on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 开始监听
        /// </summary>
        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Answer(context.Request)));
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // 已停止
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public void Stop()
        {
            listener.Close();
        }

        private object Answer(HttpListenerRequest request)
        {
            var query = request.QueryString;
            if (query["appid"] != appid)
            {
                return Reply("1001", "unknown appid " + query["appid"]);
            }
            if (request.Headers["appsecret"] != appsecret)
            {
                return Reply("1002", "appsecret does not match appid " + appid);
            }
            if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/web/api/archive/apply")
            {
                var body = JObject.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
                var missing = new[] { "unitcode", "year", "month" }.Where(name => string.IsNullOrEmpty((string)body[name])).ToList();
                var files = body["files"] as JArray;
                if (files == null || files.Count == 0)
                {
                    missing.Add("files");
                }
                if (missing.Count > 0)
                {
                    return Reply("1003", "application lacks " + string.Join(", ", missing));
                }
                lock (applications)
                {
                    applications[body["unitcode"] + "/" + body["year"] + "/" + body["month"]] = body;
                }
                return Reply("0000", "application accepted with " + files.Count + " file(s)");
            }
            if (request.HttpMethod == "GET" && request.Url.AbsolutePath == "/web/api/archive/status")
            {
                JObject application;
                lock (applications)
                {
                    applications.TryGetValue(query["unitcode"] + "/" + query["year"] + "/" + query["month"], out application);
                }
                if (application == null)
                {
                    return Reply("1004", "no application was made for unit " + query["unitcode"] + " in " + query["year"] + "-" + query["month"]);
                }
                return Reply("0000", "receipt found", new
                {
                    unitcode = application["unitcode"],
                    year = application["year"],
                    month = application["month"],
                    status = "filed",
                    statusmsg = ((JArray)application["files"]).Count + " file(s) filed from " + application["srcid"]
                });
            }
            return Reply("1404", "no such request: " + request.HttpMethod + " " + request.Url.AbsolutePath);
        }

        private static object Reply(string code, string msg, object datas = null)
        {
            return new { code, msg, datas };
        }
    }
}
