namespace U8ArchiveManagementService.Models
{
    /// <summary>
    /// 电子档案接口返回
    /// </summary>
    public class ResponseModel<T>
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public T Datas { get; set; }
    }
}
