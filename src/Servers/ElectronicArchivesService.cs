/*
 * Wraps the electronic archive server's HTTP API. The constructor stores host, port and appid, and
 * each call builds a URL from them and sends it through NetHelper with the caller's appsecret.
 * Only a response Code of "0000" counts as success, and errors come back through the ref message
 * instead of being thrown.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json;
using U8ArchiveManagementService.Helpers;
using U8ArchiveManagementService.Models;

namespace U8ArchiveManagementService.Servers
{
    /// <summary>
    /// 电子档案相关接口
    /// </summary>
    class ElectronicArchivesService : IElectronicArchivesService
    {

        /// <summary>
        /// IP地址
        /// </summary>
        public string ElectronicArchivesIp { get; private set; }

        /// <summary>
        /// 端口
        /// </summary>
        public string ElectronicArchivesPort { get; private set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        public string Appid { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="electronicArchivesIp"></param>
        /// <param name="electronicArchivesPort"></param>
        /// <param name="appid"></param>
        public ElectronicArchivesService(string electronicArchivesIp, string electronicArchivesPort, string appid)
        {
            ElectronicArchivesIp = electronicArchivesIp;
            ElectronicArchivesPort = electronicArchivesPort;
            Appid = appid;
        }

        /// <summary>
        /// 归档申请
        /// </summary>
        /// <param name="filingApplication">归档申请参数</param>
        /// <param name="appsecret"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool FilingApplication(FilingApplicationModel filingApplication, string appsecret, ref string message)
        {
            var result = false;
            try
            {
                if (!ElectronicArchivesIp.StartsWith("http"))
                {
                    ElectronicArchivesIp = "http://" + ElectronicArchivesIp;
                }

                var url = ElectronicArchivesIp + ":" + ElectronicArchivesPort + "/web/api/archive/apply?appid=" + Appid;

                var json = JsonConvert.SerializeObject(filingApplication);

                var response = NetHelper.HttpWebRequestByPost<string>(url, json, appsecret);

                if (response != null && response.Code != null && response.Code.Equals("0000"))
                {
                    result = true;
                }
                // Msg is copied on success as well as failure, so an empty message is not the
                // success test here. An exception leaves message unchanged.
                message = response != null ? response.Msg : "no response from the archive server";
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取回执
        /// </summary>
        /// <param name="filingReceipt">回执参数</param>
        /// <param name="appsecret"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public FilingReceiptModel GetFilingReceipt(FilingReceiptModel filingReceipt, string appsecret,ref string message)
        {
            // On failure this empty model is returned rather than null, so callers detect failure
            // through message.
            var result = new FilingReceiptModel();
            try
            {
                if (!ElectronicArchivesIp.StartsWith("http"))
                {
                    ElectronicArchivesIp = "http://" + ElectronicArchivesIp;
                }

                // Only unitcode, year and month from the argument reach the query string,
                // concatenated without URL encoding.
                var url = ElectronicArchivesIp + ":" + ElectronicArchivesPort + "/web/api/archive/status?appid=" + Appid + "&unitcode=" + filingReceipt.unitcode + "&year=" + filingReceipt.year + "&month=" + filingReceipt.month;

                var response = NetHelper.HttpWebRequestByGet<FilingReceiptModel>(url, appsecret);

                if (response != null && response.Code != null && response.Code.Equals("0000"))
                {
                    result = response.Datas;
                }
                else
                {
                    // Message is written only on failure; StatusQuery depends on this when it
                    // tests for an empty message.
                    message = response != null ? response.Msg : "no response from the archive server";
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                Trace.TraceError(ex.Message);
            }
            return result;
        }
    }
}
