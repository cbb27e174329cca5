/*
 * Uploads one local file to an FTP server with FtpWebRequest. It first issues MakeDirectory for
 * each level of the target folder path, so nested folders exist before the file is written. Every
 * request uses the one credential built in the constructor. Errors inside the method are written
 * to Trace and reported as false rather than thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace U8ArchiveManagementService.Helpers
{
    /// <summary>
    /// FTP 帮助类
    /// </summary>
    public class FTPHelper
    {
        /// <summary>
        /// 登录凭据
        /// </summary>
        private readonly NetworkCredential credential;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ip">IP地址,已含在 Upload 的 dir 中</param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public FTPHelper(string ip, string username, string password)
        {
            credential = new NetworkCredential(username, password);
        }

        /// <summary>
        /// 上传文件,先建立服务器上还没有的文件夹
        /// </summary>
        /// <param name="fileName">远程文件名</param>
        /// <param name="dir">远程文件夹,如 ftp://ip:21//unitcode//yearmonth//</param>
        /// <param name="localPath">本地文件路径</param>
        /// <returns></returns>
        public bool Upload(string fileName, string dir, string localPath)
        {
            try
            {
                // The whole file is read into memory before any connection is made, so a missing
                // local file fails here and no folder is created on the server.
                var bytes = File.ReadAllBytes(localPath);
                var uri = new Uri(dir);
                var folder = uri.GetLeftPart(UriPartial.Authority);
                foreach (var part in uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    folder += "/" + part;
                    try
                    {
                        // Any WebException is swallowed here, not only one for an existing folder;
                        // a failure of another kind shows up again at the upload below and ends in
                        // false.
                        Request(folder, WebRequestMethods.Ftp.MakeDirectory).GetResponse().Close();
                    }
                    catch (WebException)
                    {
                        // 文件夹已存在
                    }
                }
                // dir is used as passed, not rebuilt from folder, so it must end with a slash for
                // fileName to land inside it.
                var request = Request(dir + fileName, WebRequestMethods.Ftp.UploadFile);
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                // GetResponse completes the transfer; reaching the return means the server
                // accepted the file.
                request.GetResponse().Close();
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is traced; the caller just sees false.
                Trace.TraceError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A fresh request is built per call because an FtpWebRequest carries a single command.
        /// </summary>
        private FtpWebRequest Request(string url, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Credentials = credential;
            return request;
        }
    }
}
