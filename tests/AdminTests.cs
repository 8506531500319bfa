/*
 * Tests that drive an MFAdmin connection opened on a StandIn's port, with a Recorder that collects
 * callbacks and that each step waits on by callback name and client request id. J14 checks that a
 * locked system and then a locked user make a client's connect fail, and that unknown users and a
 * second, non-admin login get LockStatus.ERROR. J15 checks how risk limit and usage updates,
 * deltas, snapshots and large sends are held and read back through the getters. J11 checks that a
 * user connection gets exactly one event report after two limits are set.
 */
using System;
using System.Linq;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class AdminTests {
        /// <summary>
        /// The standIn argument only supplies the port; J14 passes a second account's credentials
        /// to check that its lock request is refused.
        /// </summary>
        private static MFAdmin admin(StandIn standIn, string user = "AdminUser", string pass = "AdminPassword") {
            return MFAdmin.open(user, pass, StandIn.Host, standIn.port);
        }

        /// <summary>
        /// Blocks until the LockResponse with this clRequestID arrives, so a reply to an earlier
        /// request is never taken for this one.
        /// </summary>
        private static LockResponse lockUser(MFAdmin admin, Recorder rec, string id, string user, bool locked) {
            Assert.Equal(APIResult.OK, admin.lockUser(id, user, locked));
            return rec.wait<LockResponse>("onLockResponse", r => r.clRequestID == id);
        }

        private static MFDecimal d(double v) {
            return MFDecimal.valueOf(v);
        }

        /// <summary>
        /// Passes bought and sold twice and two zeros, then the settlement date, the current time
        /// and the feed id.
        /// </summary>
        private static MFAdmin.RiskUsage usage(string group, int feedID, int marketID, double bought, double sold, long settlDate) {
            return new MFAdmin.RiskUsage(group, marketID, d(bought), d(sold), d(bought), d(sold), d(0), d(0), settlDate, MFUtil.now(), feedID);
        }

        /** Sends risk data; returns its response once the snapshot that follows it is in. */
        private static RiskResponse setRisk(MFAdmin admin, Recorder rec, string id, Func<APIResult> set) {
            Assert.Equal(APIResult.OK, set());
            RiskResponse response = rec.wait<RiskResponse>("onRiskResponse", r => r.clRequestID == id);
            // Waiting for this reply means that the getters called after setRisk see the request
            // already applied; it also leaves TestUser unlocked.
            lockUser(admin, rec, "after " + id, "TestUser", false); // answered after the snapshot
            return response;
        }

        [Fact]
        public void J14_admin_locks() {
            // The system starts locked, so the first connect gives SYSTEM_LOCKED until
            // allowClientsToConnect is sent.
            using var standIn = new StandIn(s => s.systemLocked = true);
            var rec = new Recorder();
            MFAdmin a = admin(standIn);
            using (Running.of(a, rec)) {
                var client = new MiroRia("TestUser", "TestPassword", StandIn.Host, standIn.port);
                Assert.Equal(APIResult.SYSTEM_LOCKED, client.connect());
                Assert.Equal(APIResult.OK, a.allowClientsToConnect());
                // The reply to allowClientsToConnect carries the fixed id SYSTEM_UNLOCK, not one
                // chosen by the test.
                Assert.Equal(LockStatus.SUCCESS, rec.wait<LockResponse>("onLockResponse", r => r.clRequestID == "SYSTEM_UNLOCK").status);
                Assert.Equal(LockStatus.SUCCESS, lockUser(a, rec, "L1", "TestUser", true).status);
                Assert.Equal(APIResult.USER_LOCKED, client.connect());
                Assert.Equal(LockStatus.SUCCESS, lockUser(a, rec, "L2", "TestUser", false).status);
                Assert.Equal(APIResult.OK, client.connect());
                client.close();
                // An unknown user fails with ERROR but must come with a non-empty reason.
                LockResponse unknown = lockUser(a, rec, "L3", "NoSuchUser", true);
                Assert.Equal(LockStatus.ERROR, unknown.status);
                Assert.False(string.IsNullOrEmpty(unknown.reason));
            }
            var rec2 = new Recorder();
            MFAdmin regular = admin(standIn, "TestUser2", "TestPassword2");
            using (Running.of(regular, rec2)) {
                Assert.Equal(LockStatus.ERROR, lockUser(regular, rec2, "L4", "TestUser", true).status);
            }
        }

        private static string[] heldLimits(MFAdmin admin) {
            // Keys have the form group.feed.market.nop and are sorted, so the order the server
            // returns them in does not matter; an unset feed or market shows as -1, so GroupA with
            // only nop 7 gives GroupA.-1.-1.7.
            return admin.getRiskLimits().Select(l => l.group + "." + l.feedID + "." + l.marketID + "." + l.nop).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void J15_admin_risk() {
            using var standIn = new StandIn();
            var rec = new Recorder();
            MFAdmin a = admin(standIn);
            using var running = Running.of(a, rec);
            // Taken before any update, so the final check can require that the risk timestamp is
            // not older.
            long before = MFUtil.now();

            // updates change only what they name: two limits, then a usage, are all held
            setRisk(a, rec, "U1", () => a.setRisk("U1", new MFAdmin.RiskLimit("GroupA").setNop(d(7))));
            setRisk(a, rec, "U2", () => a.setRisk("U2", new MFAdmin.RiskLimit("GroupB").setFeedID(2).setNop(d(9))));
            setRisk(a, rec, "U3", () => a.setRisk("U3", new MFAdmin.RiskUsage("GroupA", 101, d(5), d(2), d(5), d(2)).setFeedID(1)));
            Assert.Equal(new[] { "GroupA.-1.-1.7", "GroupB.2.-1.9" }, heldLimits(a));
            // a delta adds to the held amounts; pending sent NA is held as 0, so positions sum
            setRisk(a, rec, "U4", () => a.setRisk("U4", false, new MFAdmin.RiskUsage("GroupA", 101, d(3), d(1), d(3), d(1)).setFeedID(1)));
            MFAdmin.RiskUsage held = Assert.Single(a.getRiskUsage());
            Assert.Equal((8.0, 3.0), (held.boughtBase.toDouble(), held.soldBase.toDouble()));
            MFAdmin.RiskMarketPosition p = Assert.Single(a.getRiskMarketPositions());
            Assert.Equal((8.0, 0.0), (p.boughtBase.toDouble(), p.pendingBoughtBase.toDouble()));

            // a snapshot request: each entry checked, and only what it sent is held
            var limits = new[] {
                new MFAdmin.RiskLimit("GroupA", 1, 101, d(100), d(50), d(10), d(5), d(1), d(20)),
                new MFAdmin.RiskLimit("GroupB", 102, d(100), d(50), d(10), d(5), d(1), d(20)),
                new MFAdmin.RiskLimit("NoGroup").setFeedID(1),
                new MFAdmin.RiskLimit("GroupB").setFeedID(1).setMarketID(999),
                new MFAdmin.RiskLimit("GroupB").setFeedID(9),
            };
            // 19000 days expressed in nanoseconds (about 1.64e18, within a long), a dated
            // settlement distinct from SETTL_DATE_CASH.
            long day = 19000L * 86400 * 1000000000L;
            // Same group, feed and market, differing only in settlement date: they are held as two
            // usages but sum into one market position, 5+3=8 bought and 2+1=3 sold.
            var usages = new[] { usage("GroupB", 1, 102, 5, 2, MFAdmin.SETTL_DATE_CASH), usage("GroupB", 1, 102, 3, 1, day) };
            RiskResponse r = setRisk(a, rec, "R1", () => a.setRisk("R1", limits, usages, true));
            // One status per limit, in send order: NoGroup is an invalid group, market 999 an
            // invalid market, feed 9 an invalid feed.
            Assert.Equal(new[] { RiskStatus.SUCCESS, RiskStatus.SUCCESS, RiskStatus.INVALID_GROUP, RiskStatus.INVALID_MARKET, RiskStatus.INVALID_FEED },
                r.limitStatus.Select(s => s.status));
            Assert.Equal(new[] { RiskStatus.SUCCESS, RiskStatus.SUCCESS }, r.usageStatus.Select(s => s.status));
            // The snapshot drops the limits from U1 and U2; the GroupB limit sent without a feed
            // shows feed -1.
            Assert.Equal(new[] { "GroupA.1.101.100", "GroupB.-1.102.100" }, heldLimits(a));
            Assert.Equal(2, a.getRiskUsage().Length);
            p = Assert.Single(a.getRiskMarketPositions());
            Assert.Equal(("GroupB", 1, 102, 8.0, 3.0), (p.group, p.feedID, p.marketID, p.boughtBase.toDouble(), p.soldBase.toDouble()));
            Assert.Equal(new[] { "GroupB" }, a.getUserGroupChains()["TestUser6"]);
            Assert.True(a.getRiskTimestamp() >= before);

            // 300 limits go in three chunks; the last of each key is held
            var many = Enumerable.Range(0, 300).Select(i => new MFAdmin.RiskLimit("GroupB").setFeedID(1).setMarketID(101 + i % 2).setNop(d(i))).ToArray();
            Assert.Equal(300, setRisk(a, rec, "R2", () => a.setRisk("R2", many, null, false, false)).limitStatus.Length);
            // This send is not a snapshot, so the two earlier limits stay; i%2 puts even i on
            // market 101 and odd i on 102, so the last ones, 298 and 299, give the held nops.
            Assert.Equal(new[] { "GroupA.1.101.100", "GroupB.-1.102.100", "GroupB.1.101.298", "GroupB.1.102.299" }, heldLimits(a));
            // Usages were sent as null, so the two held usages are untouched.
            Assert.Equal(2, a.getRiskUsage().Length);
        }

        [Fact]
        public void J11_event_report() {
            using var standIn = new StandIn();
            var rec = new Recorder();
            var userRec = new Recorder();
            MFAdmin a = admin(standIn);
            using var runningAdmin = Running.of(a, rec);
            // A separate user connection with its own recorder, so its event reports are not mixed
            // with the admin callbacks.
            using var runningUser = Running.of(standIn.open(), userRec);
            a.setRisk("E1", new MFAdmin.RiskLimit("GroupB", 1, 101, d(1), d(1), d(1), d(1), d(1), d(1)),
                new MFAdmin.RiskLimit("GroupA", 1, 102, d(1), d(1), d(1), d(1), d(1), d(1)));
            EventReport e = userRec.wait<EventReport>("onEventReport");
            // Of the two limits, only the one on feed 1 market 102 gives a report; Assert.Single
            // then checks that the other one gave none.
            Assert.Equal((ExchEventType.CREDITAVAILABLE, 1, 102), (e.eventCode, e.fmID.feedID, e.fmID.marketID));
            Assert.Single(userRec.all<EventReport>("onEventReport"));
        }
    }
}
