using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using U8ArchiveManagementService.Servers;
using Xunit;

namespace U8ArchiveManagementService.Tests
{
    /// <summary>
    /// Debian 的 pyftpdlib,监听 127.0.0.1:21
    /// </summary>
    public class FtpServer : IDisposable
    {
        /// <summary>
        /// Property initializers run before the constructor body, so Root exists before the server
        /// starts; it becomes the FTP home directory, and -w allows writes to it.
        /// </summary>
        public string Root { get; } = NewFolder();
        private readonly Process process;

        public FtpServer()
        {
            process = Process.Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 21 -u archive -P secret -d " + Root + " -w");
            // Polls up to 100 times at 100 ms intervals, about 10 seconds, returning as soon as a
            // TCP connect succeeds; after that it gives up with a timeout.
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 21).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("FTP server did not answer on port 21");
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        public void Dispose()
        {
            // Waiting for exit ensures port 21 is released before the method returns; the Root
            // folder is left on disk.
            process.Kill();
            process.WaitForExit();
        }
    }

    public class U8ServiceTests : IClassFixture<FtpServer>
    {
        private readonly FtpServer ftp;

        public U8ServiceTests(FtpServer ftp)
        {
            this.ftp = ftp;
        }

        private static string UploadXml(string password, string path)
        {
            // missing.xml sits between the two files that Vouchers creates, so the service meets
            // one absent local file in the middle of the list.
            return "<data><ip>127.0.0.1</ip><username>archive</username><password>" + password + "</password><unitcode>001</unitcode>"
                + "<yearmonth>202601</yearmonth><path>" + path + "</path><files>a.xml</files><files>missing.xml</files><files>b.xml</files></data>";
        }

        private static string Vouchers()
        {
            var local = FtpServer.NewFolder();
            File.WriteAllText(Path.Combine(local, "a.xml"), "<a/>");
            // Non-ASCII text checks that file bytes arrive unchanged.
            File.WriteAllText(Path.Combine(local, "b.xml"), "<b>凭证</b>");
            return local;
        }

        [Fact]
        public void FileUpload_SendsExistingFilesAndListsMissingOne()
        {
            var local = Vouchers();
            var smsg = "";

            Assert.True(new U8Service().FileUpload(UploadXml("secret", local), ref smsg));
            // The test expects the result to stay true while smsg names each file not sent, each
            // followed by "&".
            Assert.Equal("missing.xml&", smsg);
            foreach (var name in new[] { "a.xml", "b.xml" })
            {
                // The copies are expected under Root/001/202601, the unitcode and yearmonth from
                // the XML, so folder creation is checked as well.
                Assert.Equal(File.ReadAllBytes(Path.Combine(local, name)), File.ReadAllBytes(Path.Combine(ftp.Root, "001", "202601", name)));
            }
        }

        [Fact]
        public void FileUpload_WrongPasswordSendsNothing()
        {
            var smsg = "";

            Assert.False(new U8Service().FileUpload(UploadXml("wrong", Vouchers()), ref smsg));
            // With a wrong password the test expects false, with all three names listed in order,
            // each followed by "&".
            Assert.Equal("a.xml&missing.xml&b.xml&", smsg);
        }

        [Fact]
        public void ZipFile_ZipsFolderAndFailsOnMissingFolder()
        {
            var folder = Vouchers();
            var zip = Path.Combine(FtpServer.NewFolder(), "out.zip");

            Assert.True(new U8Service().ZipFile(folder, zip));
            using (var archive = ZipFile.OpenRead(zip))
            {
                // CreateFromDirectory stores entries relative to the folder, so only bare file
                // names appear; sorting removes any dependence on enumeration order.
                Assert.Equal(new[] { "a.xml", "b.xml" }, archive.Entries.Select(e => e.FullName).OrderBy(n => n));
            }
            // A folder that does not exist is expected to give false rather than an exception.
            Assert.False(new U8Service().ZipFile(Path.Combine(folder, "none"), zip + "2"));
        }
    }
}
