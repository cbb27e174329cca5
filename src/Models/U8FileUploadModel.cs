using System.Collections.Generic;

namespace U8ArchiveManagementService.Models
{
    /// <summary>
    /// U8 上送凭证参数
    /// </summary>
    public class U8FileUploadModel
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public string ip { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// 单位编码
        /// </summary>
        public string unitcode { get; set; }
        /// <summary>
        /// 年月
        /// </summary>
        public string yearmonth { get; set; }
        /// <summary>
        /// 本地文件夹
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// 文件列表
        /// </summary>
        public List<string> files { get; set; }
    }
}
