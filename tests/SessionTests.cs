using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class SessionTests {
        [Fact]
        public void J1_connect_and_log_in() {
            using var standIn = new StandIn();
            MiroRia client = standIn.open();
            Assert.True(client.isConnected());
            Assert.Equal(APIResult.OK, client.close());
            Assert.False(client.isConnected());
        }
    }
}
