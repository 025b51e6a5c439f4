/*
 * xUnit facts pin the expected results of the XlClass helpers, including a download decoded in a
 * named encoding that is served by a local HttpListener bound to a free loopback port.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace XlClass.Tests
{
    public class XlClassTests
    {
        [Fact]
        public void UrlcodeNormalisesPathText()
        {
            Assert.Equal("c:/dir", Xlmyfun.urlcode(@"C:\Dir\"));
            Assert.Equal("", Xlmyfun.urlcode(""));
        }

        [Fact]
        public async Task GetWebClientDecodesInTheNamedEncoding()
        {
            // Binding to port 0 lets the operating system pick a free port; the probe is stopped
            // so the HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task serve = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    // The body bytes are GB2312, so the expected text comes back only if the
                    // response is decoded in the named encoding.
                    byte[] body = Encoding.GetEncoding("GB2312").GetBytes("中文");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                Assert.Equal("中文", Xlmyfun.GetWebClient(url, "GB2312"));
                // Awaiting the server task surfaces any exception it threw before the listener is
                // disposed.
                await serve;
            }
        }

        [Fact]
        public void RemoveStrCharTrimsOneSeparatorAtEachEnd()
        {
            Assert.Equal("a/b", Xlmyfun.RemoveStrChar("/a/b/", "/"));
            Assert.Equal("", Xlmyfun.RemoveStrChar("a", "/"));
        }

        [Fact]
        public void IsNumbericAcceptsIntegersOnly()
        {
            Assert.True(Xlmyfun.IsNumberic("12"));
            Assert.False(Xlmyfun.IsNumberic("abc"));
        }

        [Fact]
        public void SetBzCharJoinsPiecesWithKey()
        {
            // With true the letter piece a is dropped, while with false it is kept, as the next
            // assertion shows.
            Assert.Equal("1,2,3", Xlmyfun.setBzChar("1|2，a(3)", ",", true));
            Assert.Equal("1,2,a,3", Xlmyfun.setBzChar("1|2，a(3)", ",", false));
            Assert.Equal("", Xlmyfun.setBzChar("", ",", true));
        }

        [Fact]
        public void Md5HashOfFileOrEmptyWhenMissing()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MyHash.md5_hash(path));
            File.Delete(path);
            // Once the file is deleted, an empty string is expected rather than an exception.
            Assert.Equal("", MyHash.md5_hash(path));
        }
    }
}
