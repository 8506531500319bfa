// STAND-IN: the admin part of the stand-in NorleLix API server (see ApiServer.cs): user locks and risk data.
using System;
using System.Collections.Generic;
using System.Linq;
using com.norlelix.api;

namespace MFServer {
    public partial class ApiServer {
        /** The risk limits and usages that admins set, each by (group, feed, market). */
        internal readonly List<TradeLimit> limits = new List<TradeLimit>();
        internal readonly List<TradeState> usages = new List<TradeState>();

        /** All risk data and the user to group hierarchy in one snapshot. */
        internal TradeLimitDataMessage riskSnapshot(string clDataID) {
            var hierarchy = new List<TradeHierarchy>();
            foreach (User u in users.Values) {
                hierarchy.Add(new TradeHierarchy(u.name, new[] { u.group }));
            }
            return new TradeLimitDataMessage { contents = new TradeLimitData(clDataID, limits.ToArray(), usages.ToArray(),
                hierarchy.ToArray(), new MarketRate[0], 0, true) };
        }

        /** Why risk data for (group, feed, market) is refused, or SUCCESS. */
        internal RiskStatus riskCheck(string group, int feedID, int marketID) {
            if (!groups.Contains(group)) return RiskStatus.INVALID_GROUP;
            if (feedID != MFAdmin.FEED_ALL && feed(feedID) == null) return RiskStatus.INVALID_FEED;
            if (marketID != MFAdmin.MARKET_ALL && (feedID == MFAdmin.FEED_ALL ? !feeds.Keys.Any(f => market(f, marketID) != null)
                    : market(feedID, marketID) == null)) return RiskStatus.INVALID_MARKET;
            return RiskStatus.SUCCESS;
        }
    }

    public partial class Session {
        private static MFDecimal add(MFDecimal a, MFDecimal b) {
            return MFDecimal.valueOf(a.toDouble() + b.toDouble());
        }

        /** The risk data chunks received so far, until the one with no more to come. */
        private readonly List<TradeLimitData> _riskChunks = new List<TradeLimitData>();

        partial void loggedIn() {
            if (user.type == UserType.ADMIN) {
                send(server.riskSnapshot(null));
            }
        }

        public void handle(LockUserMessage msg) {
            LockUser l = msg.contents;
            server.print("lock " + user?.name + ": " + l);
            string reason = null;
            if (user == null || user.type != UserType.ADMIN) {
                reason = "not an admin";
            } else if (l.clRequestID == "SYSTEM_UNLOCK" && l.username == "*Whisperer*") {
                server.systemLocked = false;
            } else if (!server.users.ContainsKey(l.username ?? "")) {
                reason = "unknown user " + l.username;
            } else {
                server.users[l.username].locked = l.locked;
            }
            send(new LockResponseMessage { contents = new LockResponse(l.clRequestID, reason == null ? LockStatus.SUCCESS : LockStatus.ERROR, reason) });
        }

        public void handle(TradeLimitDataMessage msg) {
            if (user == null || user.type != UserType.ADMIN) {
                unexpected(msg);
                return;
            }
            _riskChunks.Add(msg.contents);
            if (msg.contents.numRemainingMessages != 0) {
                return;
            }
            string id = _riskChunks[0].clDataID ?? "";
            bool snapshot = _riskChunks.Exists(c => c.isSnapshot);
            bool delta = id.StartsWith("__doDelta__");
            if (snapshot) {
                server.limits.Clear();
                server.usages.Clear();
            }
            var limits = new List<TradeLimit>();
            var usages = new List<TradeState>();
            var limitStatus = new List<RiskLimitStatus>();
            var usageStatus = new List<RiskUsageStatus>();
            foreach (TradeLimitData c in _riskChunks) {
                foreach (TradeLimit l in c.groupLimits) {
                    RiskStatus status = server.riskCheck(l.groupName, l.feedID, l.marketID);
                    limitStatus.Add(new RiskLimitStatus(l.groupName, l.feedID, l.marketID, status, status == RiskStatus.SUCCESS ? "" : status.ToString()));
                    if (status == RiskStatus.SUCCESS) {
                        Predicate<TradeLimit> same = o => o.groupName == l.groupName && o.feedID == l.feedID && o.marketID == l.marketID;
                        server.limits.RemoveAll(same);
                        server.limits.Add(l);
                        limits.RemoveAll(same);
                        limits.Add(l);
                    }
                }
                foreach (TradeState u in c.groupStates) {
                    RiskStatus status = server.riskCheck(u.groupName, u.feedID, u.marketID);
                    usageStatus.Add(new RiskUsageStatus(u.groupName, u.settlTime, u.feedID, u.marketID, status, status == RiskStatus.SUCCESS ? "" : status.ToString()));
                    if (status == RiskStatus.SUCCESS) {
                        // the stand-in keeps no pending orders per group: NA pending is held as 0
                        u.pendingBoughtBase = MFDecimal.isValid(u.pendingBoughtBase) ? u.pendingBoughtBase : MFDecimal.ZERO;
                        u.pendingSoldBase = MFDecimal.isValid(u.pendingSoldBase) ? u.pendingSoldBase : MFDecimal.ZERO;
                        // a usage is per settlement date too, so that positions sum over the dates
                        TradeState held = server.usages.Find(o => o.groupName == u.groupName && o.feedID == u.feedID && o.marketID == u.marketID && o.settlTime == u.settlTime);
                        if (delta && held != null) {
                            held.boughtBase = add(held.boughtBase, u.boughtBase);
                            held.soldBase = add(held.soldBase, u.soldBase);
                            held.boughtCounter = add(held.boughtCounter, u.boughtCounter);
                            held.soldCounter = add(held.soldCounter, u.soldCounter);
                            held.pendingBoughtBase = add(held.pendingBoughtBase, u.pendingBoughtBase);
                            held.pendingSoldBase = add(held.pendingSoldBase, u.pendingSoldBase);
                        } else {
                            server.usages.Remove(held);
                            server.usages.Add(held = u);
                        }
                        usages.Remove(held);
                        usages.Add(held);
                    }
                }
            }
            _riskChunks.Clear();
            server.print("risk " + user.name + ": " + id + (snapshot ? " snapshot, " : " update, ") + limitStatus.Count + " limits, " + usageStatus.Count + " usages");
            send(new RiskResponseMessage { contents = new RiskResponse(id, limitStatus.ToArray(), usageStatus.ToArray()) });
            // after a snapshot request all data, else just the entries that changed, which MFAdmin merges
            TradeLimitDataMessage update = snapshot ? server.riskSnapshot(id) : new TradeLimitDataMessage { contents = new TradeLimitData(id,
                limits.ToArray(), usages.ToArray(), new TradeHierarchy[0], new MarketRate[0], 0, false) };
            foreach (Session s in server.loggedIn()) {
                if (s.user.type == UserType.ADMIN) {
                    s.send(update);
                }
                foreach (TradeLimit l in limits.FindAll(l => l.groupName == s.user.group)) {
                    var fm = new FeedMarketID { feedID = l.feedID, marketID = l.marketID };
                    s.send(new EventReportMessage { contents = new EventReport(ExchEventType.CREDITAVAILABLE, fm, l.groupName) });
                }
            }
        }
    }
}
