/*
 * Exercises U8Service.ArchiveApply and StatusQuery against ArchiveServer from Stubs, started on a
 * free loopback port with appid app1 and appsecret s3cret. Each test builds its input XML with
 * Xml, which embeds that port, then checks the boolean result and the smsg text the service hands
 * back. The last test also covers a stopped server and a reply with an empty body.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Stubs;
using U8ArchiveManagementService.Servers;
using Xunit;

namespace U8ArchiveManagementService.Tests
{
    /// <summary>
    /// xUnit creates a new instance per test, so each test gets its own server with no stored
    /// applications, and Dispose stops it.
    /// </summary>
    public class ArchiveTests : IDisposable
    {
        private readonly ArchiveServer server;
        private readonly int port;

        public ArchiveTests()
        {
            // Port 0 lets the OS choose a free port. The probe listener is stopped at once so
            // ArchiveServer can bind that port, which leaves a short window in which another
            // process could take it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new ArchiveServer(port, "app1", "s3cret");
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        private string Xml(string appsecret, string month, string more)
        {
            return "<data><ip>127.0.0.1</ip><port>" + port + "</port><appid>app1</appid><appsecret>" + appsecret + "</appsecret>"
                + "<unitcode>001</unitcode><year>2026</year><month>" + month + "</month>" + more + "</data>";
        }

        /// <summary>
        /// callemails and files repeat so they are read as lists. Two files produce the "2 file(s)"
        /// expected in the accepted message.
        /// </summary>
        private const string Application = "<srcid>u8</srcid><callurl>http://127.0.0.1/cb</callurl><callemails>a@x.cn</callemails>"
            + "<callemails>b@x.cn</callemails><files>a.xml</files><files>b.xml</files>";

        [Fact]
        public void ArchiveApply_ThenStatusQuery_ReturnsReceiptOfTheApplication()
        {
            var smsg = "";
            Assert.True(new U8Service().ArchiveApply(Xml("s3cret", "01", Application), ref smsg));
            Assert.Equal("application accepted with 2 file(s)", smsg);

            smsg = "";
            Assert.True(new U8Service().StatusQuery(Xml("s3cret", "01", ""), ref smsg));
            // The test expects smsg from StatusQuery to be the receipt serialized as XML, with
            // unitcode, year, month and status elements.
            var receipt = XElement.Parse(smsg);
            Assert.Equal("001", receipt.Element("unitcode").Value);
            Assert.Equal("2026", receipt.Element("year").Value);
            Assert.Equal("01", receipt.Element("month").Value);
            Assert.Equal("filed", receipt.Element("status").Value);
        }

        [Fact]
        public void ArchiveApply_WrongAppsecret_IsRefused()
        {
            var smsg = "";
            Assert.False(new U8Service().ArchiveApply(Xml("wrong", "01", Application), ref smsg));
            Assert.Equal("appsecret does not match appid app1", smsg);
        }

        [Fact]
        public void StatusQuery_PeriodNeverApplied_IsRefused()
        {
            var smsg = "";
            // This instance has never applied for month 02, so the server answers with its "no
            // application" message and the service is expected to return false with that text.
            Assert.False(new U8Service().StatusQuery(Xml("s3cret", "02", ""), ref smsg));
            Assert.Equal("no application was made for unit 001 in 2026-02", smsg);
        }

        [Fact]
        public void StatusQuery_NoReceiptFromServer_IsRefused()
        {
            // With the server stopped the connection fails, and only a non-empty message is
            // required, since its wording comes from the network error.
            server.Stop();
            var smsg = "";
            Assert.False(new U8Service().StatusQuery(Xml("s3cret", "01", ""), ref smsg));
            Assert.NotEmpty(smsg);

            // A bare listener on the same port answers the next request with an empty 200 reply.
            // That reply deserializes to null, and the service is expected to report "no response
            // from the archive server".
            var empty = new HttpListener();
            empty.Prefixes.Add("http://127.0.0.1:" + port + "/");
            empty.Start();
            empty.GetContextAsync().ContinueWith(t => t.Result.Response.Close());
            smsg = "";
            Assert.False(new U8Service().StatusQuery(Xml("s3cret", "01", ""), ref smsg));
            Assert.Equal("no response from the archive server", smsg);
            empty.Close();
        }
    }
}
