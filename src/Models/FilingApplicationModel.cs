using System.Collections.Generic;

namespace U8ArchiveManagementService.Models
{
    /// <summary>
    /// 归档申请参数
    /// </summary>
    public class FilingApplicationModel
    {
        /// <summary>
        /// 回调邮箱
        /// </summary>
        public List<string> callemail { get; set; }
        /// <summary>
        /// 回调地址
        /// </summary>
        public string callurl { get; set; }
        /// <summary>
        /// 文件列表
        /// </summary>
        public List<string> files { get; set; }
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
    }
}
