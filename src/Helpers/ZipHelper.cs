using System.IO.Compression;

namespace U8ArchiveManagementService.Helpers
{
    /// <summary>
    /// 压缩帮助类
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="folder">文件夹</param>
        /// <param name="zipPath">压缩文件路径</param>
        public static void ZipFileDirectory(string folder, string zipPath)
        {
            ZipFile.CreateFromDirectory(folder, zipPath);
        }
    }
}
