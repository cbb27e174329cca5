using System;
using System.Diagnostics;
using U8ArchiveManagementService.Helpers;
using U8ArchiveManagementService.Models;

namespace U8ArchiveManagementService.Servers
{
    /// <summary>
    /// U8 归档服务
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class U8Service : IU8Service
    {
        /// <summary>
        /// 上送凭证
        /// </summary>
        /// <param name="sxml"></param>
        /// <param name="smsg"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool FileUpload(string sxml, ref string smsg)
        {

            var result = false;
            try
            {
                // If XmlHelper returns another type, the as cast yields null and the next line
                // throws. The catch then returns false with the exception text in smsg.
                var xmlModel = XmlHelper.XMLToModel(sxml, new U8FileUploadModel(), "data", "files") as U8FileUploadModel;

                var ftp = new FTPHelper(xmlModel.ip, xmlModel.username, xmlModel.password);
                var dir = "ftp://" + xmlModel.ip + ":21//" + xmlModel.unitcode + "//" + xmlModel.yearmonth + "//";
                foreach (var file in xmlModel.files)
                {
                    var uploaded = ftp.Upload(file, dir, xmlModel.path + "\\" + file);
                    if (!uploaded)
                    {
                        // Failed names accumulate with a trailing ampersand, e.g. "a.pdf&c.pdf&"
                        // when smsg starts empty or null.
                        smsg = smsg + file + "&";
                    }
                    // True once any file succeeds, so a partial failure still returns true and
                    // only smsg lists failures. An empty file list returns false.
                    result = result || uploaded;
                }
            }
            catch (Exception ex)
            {
                // Replaces any names already collected with the full exception text.
                smsg = ex.ToString();
                Trace.TraceError(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 归档申请
        /// </summary>
        /// <param name="sxml"></param>
        /// <param name="smsg"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool ArchiveApply(string sxml, ref string smsg)
        {
            var result = false;
            try
            {
                var xmlModel = XmlHelper.XMLToModel2(sxml, new U8FilingApplicationModel(), "data", "callemails", "files") as U8FilingApplicationModel;
                // callemails maps onto callemail; the other fields copy across by name.
                var model = new FilingApplicationModel
                {
                    callemail = xmlModel.callemails,
                    callurl = xmlModel.callurl,
                    files = xmlModel.files,
                    unitcode = xmlModel.unitcode,
                    month = xmlModel.month,
                    srcid = xmlModel.srcid,
                    year = xmlModel.year
                };
                var service = new ElectronicArchivesService(xmlModel.ip, xmlModel.port, xmlModel.appid);
                // If parsing throws before this call, smsg keeps its incoming value.
                result = service.FilingApplication(model, xmlModel.appsecret, ref smsg);
             }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 回执查询
        /// </summary>
        /// <param name="sxml"></param>
        /// <param name="smsg"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool StatusQuery(string sxml, ref string smsg)
        {
            var result = false;
            try
            {
                var xmlModel = XmlHelper.XMLToModel(sxml, new U8FilingReceiptModel(), "data", "") as U8FilingReceiptModel;
                // status and statusmsg are copied, but the query uses only unitcode, year and
                // month.
                var model = new FilingReceiptModel()
                {
                    unitcode = xmlModel.unitcode,
                    month = xmlModel.month,
                    status = xmlModel.status,
                    statusmsg = xmlModel.statusmsg,
                    year = xmlModel.year,
                };
                var service = new ElectronicArchivesService(xmlModel.ip, xmlModel.port, xmlModel.appid);
                var receipt = service.GetFilingReceipt(model, xmlModel.appsecret, ref smsg);
                // Success is judged by smsg staying empty, so callers must pass it empty or null.
                // Any incoming text makes this return false even after a successful query.
                if (!string.IsNullOrEmpty(smsg))
                {
                    return false;
                }
                // On success smsg carries the receipt as XML rather than a message.
                smsg =  XmlHelper.ModelToXML(receipt);
                result = true;
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="zipPath"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.ComVisible(true)]
        public bool ZipFile(string filePath, string zipPath)
        {
            var result = false;
            try
            {
                // True only when ZipHelper completes without throwing; no message reaches the
                // caller.
                ZipHelper.ZipFileDirectory(filePath, zipPath);
                result = true;
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            return result;
        }
    }
}
