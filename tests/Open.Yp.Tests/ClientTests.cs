/*
 * Checks that an albums call sent to an address where nothing answers returns null instead of
 * throwing.
 */
using System.Net;
using System.Net.Sockets;
using Open.Yp.Business;
using Open.Yp.Request;
using Xunit;

namespace Open.Yp.Tests
{
    public class ClientTests
    {
        private class UnreachableAlbums : YpAlbums
        {
            public override string GetUrl(string businessKey)
            {
                // Binding to port 0 lets the OS pick a free loopback port; the listener is stopped
                // before the URL is built, so nothing is likely to be listening on it.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                return "http://127.0.0.1:" + port + "/rest?method=" + businessKey;
            }
        }

        [Fact]
        public void CallWithNoReplyGivesNull()
        {
            var response = new UnreachableAlbums().YpAlbumsDelete(new YpAlbumsDeleteRequest { Album_Id = "1" }, new YpToken { Value = "t" });
            Assert.Null(response);
        }
    }
}
