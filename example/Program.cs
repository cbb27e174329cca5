/*
 * Runs one U8Service operation chosen by the first command-line argument and prints its boolean
 * result, then the message it handed back through smsg.
 */
using System;
using System.IO;
using U8ArchiveManagementService.Servers;

namespace U8ArchiveManagementService.Example
{
    /// <summary>
    /// 宿主示例:代替 ERP 宿主创建 U8Service 并调用,打印结果和 smsg
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Example.exe FileUpload|ArchiveApply|StatusQuery XML文件,或 Example.exe ZipFile 文件夹 压缩文件
        /// </summary>
        /// <param name="args"></param>
        public static void Main(string[] args)
        {
            var service = new U8Service();
            var smsg = "";
            var result = false;
            // With no arguments, args[0] throws IndexOutOfRangeException; an unknown verb matches
            // no case, so False and an empty line are printed.
            switch (args[0])
            {
                case "FileUpload":
                    // The three XML operations receive the file's contents, not its path.
                    result = service.FileUpload(File.ReadAllText(args[1]), ref smsg);
                    break;
                case "ArchiveApply":
                    result = service.ArchiveApply(File.ReadAllText(args[1]), ref smsg);
                    break;
                case "StatusQuery":
                    result = service.StatusQuery(File.ReadAllText(args[1]), ref smsg);
                    break;
                case "ZipFile":
                    // ZipFile takes the folder and zip path directly and sets no message, so the
                    // second printed line stays empty.
                    result = service.ZipFile(args[1], args[2]);
                    break;
            }
            Console.WriteLine(result);
            Console.WriteLine(smsg);
        }
    }
}
