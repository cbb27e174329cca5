namespace U8ArchiveManagementService.Models
{
    /// <summary>
    /// U8 回执查询参数
    /// </summary>
    public class U8FilingReceiptModel
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string ip { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public string port { get; set; }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string appid { get; set; }
        /// <summary>
        /// 应用密钥
        /// </summary>
        public string appsecret { get; set; }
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
