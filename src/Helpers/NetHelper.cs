/*
 * Sends JSON POSTs or plain GETs carrying an appsecret header, and deserializes the UTF-8 JSON
 * reply into ResponseModel<T>. Both public methods build their request through CreateRequest and
 * read the reply through ReadResponse, so header handling and decoding are shared. No exception is
 * caught here, so connection failures and HTTP error statuses, which make GetResponse throw
 * WebException, reach the caller.
 */
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using U8ArchiveManagementService.Models;

namespace U8ArchiveManagementService.Helpers
{
    /// <summary>
    /// HTTP 帮助类
    /// </summary>
    public static class NetHelper
    {
        /// <summary>
        /// POST 请求,发送 JSON
        /// </summary>
        /// <typeparam name="T">返回数据类型</typeparam>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <param name="appsecret">应用密钥,放在请求头 appsecret</param>
        /// <returns></returns>
        public static ResponseModel<T> HttpWebRequestByPost<T>(string url, string json, string appsecret)
        {
            var request = CreateRequest(url, "POST", appsecret);
            request.ContentType = "application/json";
            // The body is UTF-8 encoded; the ContentType set above names no charset.
            var bytes = Encoding.UTF8.GetBytes(json);
            // The body must be written and its stream closed before ReadResponse calls
            // GetResponse, which sends the request.
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            return ReadResponse<T>(request);
        }

        /// <summary>
        /// GET 请求
        /// </summary>
        /// <typeparam name="T">返回数据类型</typeparam>
        /// <param name="url"></param>
        /// <param name="appsecret">应用密钥,放在请求头 appsecret</param>
        /// <returns></returns>
        public static ResponseModel<T> HttpWebRequestByGet<T>(string url, string appsecret)
        {
            return ReadResponse<T>(CreateRequest(url, "GET", appsecret));
        }

        private static HttpWebRequest CreateRequest(string url, string method, string appsecret)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Headers["appsecret"] = appsecret;
            return request;
        }

        private static ResponseModel<T> ReadResponse<T>(HttpWebRequest request)
        {
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // Json.NET matches property names case-insensitively by default, so lowercase
                // code, msg and datas fill Code, Msg and Datas. An empty reply body deserializes
                // to null rather than a model.
                return JsonConvert.DeserializeObject<ResponseModel<T>>(reader.ReadToEnd());
            }
        }
    }
}
