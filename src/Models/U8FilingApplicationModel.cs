using System.Collections.Generic;

namespace U8ArchiveManagementService.Models
{
    /// <summary>
    /// U8 归档申请参数
    /// </summary>
    public class U8FilingApplicationModel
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
        /// 来源ID
        /// </summary>
        public string srcid { get; set; }
        /// <summary>
        /// 回调地址
        /// </summary>
        public string callurl { get; set; }
        /// <summary>
        /// 回调邮箱
        /// </summary>
        public List<string> callemails { get; set; }
        /// <summary>
        /// 文件列表
        /// </summary>
        public List<string> files { get; set; }
    }
}
