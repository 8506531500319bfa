/*
 * Covers a client's connection life against StandIn servers: login results, fallback to a second
 * host, feed and market lookups, the event loop with its stop and join rules, heartbeats and ping
 * times, reconnection with sticky subscriptions, and debug logging. Clients are built directly or
 * through StandIn.open, and their loops run on background threads through Running. Where a refused
 * connection is needed, the tests use a port that freePort has just released.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class SessionTests {
        private static int freePort() {
            // Binding port 0 makes the system pick an unused loopback port; stopping the listener
            // at once frees it again, so a connect to that port is expected to be refused.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static APIResult login(StandIn s, string user, string pass) {
            // Only the result is returned; a client whose login succeeds here stays connected.
            return new MiroRia(user, pass, StandIn.Host, s.port).connect();
        }

        [Fact]
        public void J1_connect_and_log_in() {
            using var standIn = new StandIn();
            MiroRia client = standIn.open();
            Assert.True(client.isConnected());
            Assert.Equal(APIResult.IS_CONNECTED, client.connect());
            // A second session for a user who is already connected is turned away.
            Assert.Equal(APIResult.USER_ALREADY_CONNECTED, login(standIn, "TestUser", "TestPassword"));
            Assert.Equal(APIResult.OK, client.close());
            Assert.False(client.isConnected());
            // Closing twice doesn't throw; the second close returns NOT_CONNECTED.
            Assert.Equal(APIResult.NOT_CONNECTED, client.close());

            Assert.Equal(APIResult.INVALID_USER, login(standIn, "Nobody", "x"));
            Assert.Equal(APIResult.INVALID_PASSWORD, login(standIn, "TestUser", "wrong"));
            // StandIn.open reports a failed login by throwing, with the result's name in the
            // message.
            var e = Assert.Throws<Exception>(() => standIn.open("TestUser", "wrong"));
            Assert.Contains("INVALID_PASSWORD", e.Message);
            Assert.Equal(APIResult.SOCKERR_CONNECT, new MiroRia("TestUser", "TestPassword", StandIn.Host, freePort()).connect());

            // the second host is used when the first refuses the connection
            MiroRia second = MiroRia.open("TestUser", "TestPassword", StandIn.Host, freePort(), StandIn.Host, standIn.port);
            // getPort reports the server's port, which shows that the second host and port pair is
            // the one that connected.
            Assert.Equal(standIn.port, second.getPort());
            second.close();

            MFAdmin admin = MFAdmin.open("AdminUser", "AdminPassword", StandIn.Host, standIn.port);
            MFMarketMaker maker = MFMarketMaker.open("MakerUser", "MakerPassword", StandIn.Host, standIn.port);
            Assert.True(admin.isConnected() && maker.isConnected());
            admin.close();
            maker.close();

            // The locked server also has a signature that doesn't match Protocol.getSignature(),
            // so the protocol check fails first; once the signature is put back, the lock itself
            // shows as SYSTEM_LOCKED.
            using var locked = new StandIn(s => { s.systemLocked = true; s.signature = "other"; });
            Assert.Equal(APIResult.INCOMPATIBLE_PROTOCOL, login(locked, "TestUser", "TestPassword"));
            locked.server.signature = Protocol.getSignature();
            Assert.Equal(APIResult.SYSTEM_LOCKED, login(locked, "TestUser", "TestPassword"));
        }

        [Fact]
        public void J2_feed_and_market_configuration() {
            using var standIn = new StandIn();
            MiroRia client = standIn.open();
            // Three feeds, with IDs 1 to 3, are configured on the server.
            Assert.Equal(new[] { 1, 2, 3 }, client.getFeeds().Select(f => f.feedID));
            APIFeed spot = client.getFeedByName("SPOT");
            // Lookups by name and by ID return the same instance, and unknown names or IDs give
            // null.
            Assert.Same(spot, client.getFeedByID(1));
            Assert.Null(client.getFeedByName("NONE"));
            Assert.Null(client.getFeedByID(99));
            APIMarket eurusd = client.getMarketByName(spot, "EURUSD");
            Assert.Equal(101, eurusd.marketID);
            Assert.Equal(1, eurusd.feedID);
            Assert.Equal(MFFloat.valueOf("0.00001"), eurusd.minIncrement);
            Assert.Same(eurusd, client.getMarketByID(spot, 101));
            // Market 201 exists but not under SPOT, so a lookup scoped to that feed finds nothing;
            // a null feed also gives null.
            Assert.Null(client.getMarketByID(spot, 201));
            Assert.Null(client.getMarketByName(null, "EURUSD"));
            client.close();
        }

        [Fact]
        public void J3_event_loop() {
            using var standIn = new StandIn();
            MiroRia client = standIn.open();
            var handler = new Recorder();
            // stop only succeeds while run is active.
            Assert.Equal(APIResult.NOT_RUNNING, client.stop());

            // processEvents dispatches what has arrived and returns
            client.subscribeMD(1, 101);
            // processEvents dispatches on the calling thread and, unlike run, raises no onStart.
            Assert.Equal(APIResult.OK, client.processEvents(handler));
            handler.wait<SubscriptionEvent>("onSubscriptionEvent");
            Assert.Empty(handler.all<object>("onStart"));

            // stop from a callback
            handler.then = (name, arg) => { if (name == "onHeartbeat") client.stop(); };
            // The handler stops the loop from inside its heartbeat callback, so run returns on its
            // own and join only collects OK; isStopRequested still reads true afterwards.
            var run = Running.of(client, handler);
            Assert.Equal(APIResult.OK, run.join());
            Assert.True(client.isStopRequested());
            Assert.False(client.isRunning());
            handler.wait<object>("onStop");

            // stop from another thread, join waits for the end of run
            handler.then = (name, arg) => { };
            // This Recorder already holds an onStart from the first run, so this Running doesn't
            // wait for the new one.
            run = Running.of(client, handler);
            Assert.True(client.isRunning());
            // close is refused while run is active; stop has to come first, then join waits for
            // the loop to end.
            Assert.Equal(APIResult.IS_RUNNING, client.close());
            Assert.Equal(APIResult.OK, client.stop());
            Assert.Equal(APIResult.OK, client.join());
            Assert.False(client.isRunning());
            Assert.Equal(APIResult.OK, run.join());
            // One onStop for each run that finished.
            Assert.Equal(2, handler.all<object>("onStop").Count);
            client.close();
            // After close, run refuses to start.
            Assert.Equal(APIResult.NOT_CONNECTED, client.run(handler));

            // a handler of the wrong kind for the user
            MiroRia admin = standIn.open("AdminUser", "AdminPassword");
            // An admin login needs a handler for the admin callbacks; NonAdminHandler adds nothing
            // to AbstractMFHandler, and run answers it with ADMIN_HANDLER_FAULT.
            Assert.Equal(APIResult.ADMIN_HANDLER_FAULT, admin.run(new NonAdminHandler()));
            admin.close();
        }

        private class NonAdminHandler : AbstractMFHandler {
        }

        [Fact]
        public void J4_heartbeats() {
            using var standIn = new StandIn();
            MiroRia client = standIn.open();
            var handler = new Recorder();
            using (Running.of(client, handler)) {
                // Waiting for the second heartbeat gives the client time to record ping times
                // before they are read.
                Heartbeat heartbeat = handler.wait<Heartbeat>("onHeartbeat", null, 2);
                Assert.Equal(new[] { 1, 2, 3 }, heartbeat.activeFeeds);
                var pings = client.getLastPingTimes().ToArray();
                Assert.NotEmpty(pings);
                // Each ping's server time lies between its send and receive times.
                Assert.All(pings, p => Assert.True(p.sent <= p.atServer && p.atServer <= p.received));
            }

            var quiet = new MiroRia("TestUser2", "TestPassword2", StandIn.Host, standIn.port);
            // With heartbeats switched off before connect, the client still gets onHeartbeat
            // events but is expected to keep no ping times.
            quiet.setUseHeartbeat(false);
            Assert.Equal(APIResult.OK, quiet.connect());
            var quietHandler = new Recorder();
            using (Running.of(quiet, quietHandler)) {
                quietHandler.wait<Heartbeat>("onHeartbeat", null, 2);
                Assert.Empty(quiet.getLastPingTimes());
            }
        }

        [Fact]
        public void J12_reconnect() {
            // No using here: the variable is replaced by a new server on the same port, and the
            // finally block disposes whichever server it then holds.
            var standIn = new StandIn();
            int port = standIn.port;
            MiroRia kept = standIn.open(), cleared = standIn.open("TestUser2", "TestPassword2");
            // kept and cleared differ only in this setting, so their handlers show its effect
            // after the server restarts.
            kept.setStickySubscriptions(true, false);
            cleared.setStickySubscriptions(true);
            Recorder keptHandler = new Recorder(), clearedHandler = new Recorder();
            using var keptRun = Running.of(kept, keptHandler);
            using var clearedRun = Running.of(cleared, clearedHandler);
            kept.subscribeMD(1, 101);
            cleared.subscribeMD(1, 101);
            keptHandler.wait<SubscriptionEvent>("onSubscriptionEvent");
            clearedHandler.wait<SubscriptionEvent>("onSubscriptionEvent");

            standIn.Dispose();
            // Passing the old port lets both clients reconnect to the same address.
            standIn = new StandIn(null, port);
            try {
                keptHandler.wait<object>("onDisconnect");
                keptHandler.wait<object>("onConnect");
                // the sticky subscription reaches the new server
                SubscriptionEvent again = keptHandler.wait<SubscriptionEvent>("onSubscriptionEvent", null, 2);
                Assert.Equal(SubscriptionStatus.ENABLED, again.status);
                Assert.True(again.sticky);

                // with setStickySubscriptions(true) alone it is cleared on the disconnect
                clearedHandler.wait<object>("onConnect");
                int beats = clearedHandler.all<object>("onHeartbeat").Count;
                // Waiting for one heartbeat beyond those already recorded makes sure the
                // reconnected session is live before subscribing again.
                clearedHandler.wait<Heartbeat>("onHeartbeat", null, beats + 1);
                cleared.subscribeMD(1, 102);
                clearedHandler.wait<SubscriptionEvent>("onSubscriptionEvent", e => e.sub.marketID == 102);
                // Only the original 101 event is present, so nothing was resubscribed to 101 after
                // the restart.
                Assert.Single(clearedHandler.all<SubscriptionEvent>("onSubscriptionEvent"), e => e.sub.marketID == 101);
            } finally {
                // The runs are stopped before the server, and the server disposed here is the
                // second one, because the variable was reassigned.
                keptRun.Dispose();
                clearedRun.Dispose();
                standIn.Dispose();
            }
        }

        [Fact]
        public void J13_logging_and_diagnostics() {
            using var standIn = new StandIn();
            Logger logger = Logger.getLogger("test");
            var captured = new StringWriter();
            // The client's debug output goes to this logger; its stream is swapped for a
            // synchronized writer because client threads write to it.
            logger._stream = System.IO.TextWriter.Synchronized(captured);
            try {
                var client = new MiroRia("TestUser", "TestPassword", StandIn.Host, standIn.port);
                // Debug mode makes the client log each message it sends and receives, and the
                // checks on the captured text rely on that.
                client.setDebug(true);
                Assert.Equal(APIResult.OK, client.connect());
                client.log("hello server");
                client.log("bad news", LogLevel.LOGERROR);
                client.test(APITest.INVOKE_EVENT_REPORT);
                client.test(APITest.NONE);
                client.submitOrder("D1", 1, 101, Side.BID, MFFloat.valueOf("1"), MFFloat.valueOf("1.1"), OrderType.LIMIT, TimeInForce.DAY);
                standIn.printed.wait(l => l == "log TestUser LOGINFO: hello server");
                standIn.printed.wait(l => l == "log TestUser LOGERROR: bad news");
                standIn.printed.wait(l => l == "test TestUser: NONE");
                // This is checked only after the NONE line, sent later, has arrived; the server is
                // expected to print nothing for INVOKE_EVENT_REPORT.
                Assert.Empty(standIn.printed.all(l => l.Contains("INVOKE_EVENT_REPORT")));
                client.close();

                string log = captured.ToString();
                Assert.Contains("INFO | send: <VersionMessage (name=NorleLix, signature=" + Protocol.getSignature(), log);
                Assert.Contains("INFO | recv: <ConfigMessage (feedsList=[", log);
                Assert.Contains("INFO | send: <SubmitOrderMessage (userID=0, quoteID=null, onBehalfOfCompID=null, contents=", log);
                Assert.Contains("clOrdID=D1", log);

                logger.warning("careful");
                logger.severe("broken");
                Assert.Contains("WARNING | careful", captured.ToString());
                Assert.Contains("SEVERE | broken", captured.ToString());
                // writeToNull(true) discards output; the finally block switches it back for the
                // tests that run later.
                logger.writeToNull(true);
                logger.severe("dropped");
                Assert.DoesNotContain("dropped", captured.ToString());
            } finally {
                logger.writeToNull(false);
            }
        }
    }
}
