/*
 * Runs the download helpers against a local test HTTP server that serves two generated PNG images
 * and a file of plain text bytes. Each test can therefore pick a success, a 404 for a path never
 * added, or bytes that are not an image. The icon, bitmap, web-client and request-factory tests
 * all read from that one server, and the icon tests write into a temporary folder. Dispose shuts
 * the server down and deletes the folder after each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Common.Managers;
using Xunit;

namespace Common.Tests
{
    public sealed class DownloadTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own server and folder.
        /// </summary>
        private readonly TestHttpServer server = new TestHttpServer();
        private readonly TempFolder folder = new TempFolder();

        public DownloadTests()
        {
            server.Add("files/small.png", TestImages.Png(16, 16, Color.Green));
            server.Add("files/large.png", TestImages.Png(300, 150, Color.Orange));
            server.Add("files/text.png", Encoding.ASCII.GetBytes("not an image"));
        }

        public void Dispose()
        {
            server.Dispose();
            folder.Dispose();
        }

        [Fact]
        public void IconDownloadWritesAnIcoThatLoads()
        {
            var path = folder.Combine("large.ico");

            Assert.True(new DownloadIconManager().DownloadIcon(server.Url + "files/large.png", path));

            // The expected size is 300 by 150 scaled to a 255-pixel width with the ratio kept: 150
            // × 255 / 300 = 127.5, asserted as 127. The pixel at 100, 60 lies inside that size and
            // must still be orange.
            using (var icon = new Icon(path))
            {
                Assert.Equal(255, icon.Width);
                Assert.Equal(127, icon.Height);
                Assert.Equal(Color.Orange.ToArgb(), icon.ToBitmap().GetPixel(100, 60).ToArgb());
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("files/missing.png")]
        [InlineData("files/text.png")]
        public void FailedIconDownloadWritesNothing(string file)
        {
            var path = folder.Combine("icon.ico");
            // The empty string stays empty instead of becoming the server's base URL, so the
            // empty-URL case is tested on its own.
            var url = file == "" ? "" : server.Url + file;

            // Each case must both return false and leave no file behind.
            Assert.False(new DownloadIconManager().DownloadIcon(url, path));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void AsyncIconDownloadCallsBackOnlyOnSuccess()
        {
            var manager = new DownloadIconManager();
            var calls = 0;
            Icon received = null;
            var done = new ManualResetEvent(false);

            // The three failing downloads share one counter that must stay at zero, and only the
            // last call can set the event.
            manager.DownloadIconAsync("", _ => Interlocked.Increment(ref calls));
            manager.DownloadIconAsync(server.Url + "files/missing.png", _ => Interlocked.Increment(ref calls));
            manager.DownloadIconAsync(server.Url + "files/text.png", _ => Interlocked.Increment(ref calls));
            manager.DownloadIconAsync(server.Url + "files/small.png", icon => { received = icon; done.Set(); });

            Assert.True(done.WaitOne(TimeSpan.FromSeconds(10)));
            Assert.Equal(16, received.Width);
            // Gives the failing downloads time to call back if they would; the test can only show
            // that no call came within this wait.
            Thread.Sleep(500);
            Assert.Equal(0, calls);
        }

        [Fact]
        public void BitmapEntriesFollowTheUrlsAndAFailedUrlGivesNull()
        {
            string downUrl;
            // The server is disposed at once, so downUrl points at a server that no longer
            // answers.
            using (var down = new TestHttpServer())
            {
                downUrl = down.Url + "files/small.png";
            }

            var manager = new DownloadBitmapManager(server.Url + "files/large.png", downUrl, server.Url + "files/small.png");

            manager.DownloadBitmaps();

            // Entries keep the order of the URLs passed in, with null where that download failed,
            // and the indexer rejects anything outside 0 to Count - 1.
            Assert.Equal(3, manager.Count);
            Assert.Equal(300, manager[0].Width);
            Assert.Null(manager[1]);
            Assert.Equal(16, manager[2].Width);
            Assert.Throws<ArgumentOutOfRangeException>(() => manager[3]);
            Assert.Throws<ArgumentOutOfRangeException>(() => manager[-1]);
        }

        [Fact]
        public void WebClientDownloadsDataAndFiles()
        {
            var path = folder.Combine("downloaded.png");

            using (var client = new WebClientFactory().CreateWebClient())
            {
                // DownloadData must give back the served bytes unchanged.
                Assert.Equal(Encoding.ASCII.GetBytes("not an image"), client.DownloadData(server.Url + "files/text.png"));
                client.DownloadFile(server.Url + "files/small.png", path);
            }

            using (var bitmap = new Bitmap(path))
            {
                Assert.Equal(16, bitmap.Width);
            }
        }

        [Fact]
        public void ResponseWrapsStatusHeadersAndStreamAlsoFor404()
        {
            var factory = new HttpWebRequestFactory();

            using (var response = factory.WebRequestCreate(server.Url + "files/text.png").GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                Assert.True(response.IsSuccessStatusCode);
                // "not an image" is 12 ASCII bytes, so the header carries the body length.
                Assert.Equal("12", response.Headers["Content-Length"]);
                Assert.Equal("not an image", reader.ReadToEnd());
            }

            // A 404 comes back as a response carrying its status instead of as an exception.
            using (var response = factory.WebRequestCreate(server.Url + "files/missing.png").GetResponse())
            {
                Assert.False(response.IsSuccessStatusCode);
                Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            }
        }
    }
}
