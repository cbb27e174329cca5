namespace U8ArchiveManagementService.Servers
{
    /// <summary>
    /// U8 归档服务
    /// </summary>
    public interface IU8Service
    {
        /// <summary>
        /// 上送凭证
        /// </summary>
        /// <param name="sxml"></param>
        /// <param name="smsg"></param>
        /// <returns></returns>
        bool FileUpload(string sxml, ref string smsg);

        /// <summary>
        /// 归档申请
        /// </summary>
        /// <param name="sxml"></param>
        /// <param name="smsg"></param>
        /// <returns></returns>
        bool ArchiveApply(string sxml, ref string smsg);

        /// <summary>
        /// 回执查询
        /// </summary>
        /// <param name="sxml"></param>
        /// <param name="smsg"></param>
        /// <returns></returns>
        bool StatusQuery(string sxml, ref string smsg);

        /// <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="zipPath"></param>
        /// <returns></returns>
        bool ZipFile(string filePath, string zipPath);
    }
}
