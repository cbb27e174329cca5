using U8ArchiveManagementService.Models;

namespace U8ArchiveManagementService.Servers
{
    /// <summary>
    /// 电子档案相关接口
    /// </summary>
    interface IElectronicArchivesService
    {
        /// <summary>
        /// 归档申请
        /// </summary>
        /// <param name="filingApplication">归档申请参数</param>
        /// <param name="appsecret"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        bool FilingApplication(FilingApplicationModel filingApplication, string appsecret, ref string message);

        /// <summary>
        /// 获取回执
        /// </summary>
        /// <param name="filingReceipt">回执参数</param>
        /// <param name="appsecret"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        FilingReceiptModel GetFilingReceipt(FilingReceiptModel filingReceipt, string appsecret, ref string message);

    }
}
