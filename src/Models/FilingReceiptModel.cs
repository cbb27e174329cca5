namespace U8ArchiveManagementService.Models
{
    /// <summary>
    /// 回执
    /// </summary>
    public class FilingReceiptModel
    {
        /// <summary>
        /// 单位编码
        /// </summary>
        public string unitcode { get; set; }
        /// <summary>
        /// 年度
        /// </summary>
        public string year { get; set; }
        /// <summary>
        /// 月份
        /// </summary>
        public string month { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 状态说明
        /// </summary>
        public string statusmsg { get; set; }
    }
}
