// STAND-IN: the admin part of the stand-in NorleLix API server (see ApiServer.cs): user locks and risk data.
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
            if (feedID != -1 && feed(feedID) == null) return RiskStatus.INVALID_FEED;
            if (marketID != -1 && (feedID == -1 ? !feeds.Keys.Any(f => market(f, marketID) != null)
                    : market(feedID, marketID) == null)) return RiskStatus.INVALID_MARKET;
            return RiskStatus.SUCCESS;
        }
    }

    public partial class Session {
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
            bool replace = id.StartsWith("__replace__") || _riskChunks.Exists(c => c.isSnapshot);
            if (replace) {
                server.limits.Clear();
                server.usages.Clear();
            }
            var limits = new List<TradeLimit>();
            var limitStatus = new List<RiskLimitStatus>();
            var usageStatus = new List<RiskUsageStatus>();
            foreach (TradeLimitData c in _riskChunks) {
                foreach (TradeLimit l in c.groupLimits) {
                    RiskStatus status = server.riskCheck(l.groupName, l.feedID, l.marketID);
                    limitStatus.Add(new RiskLimitStatus(l.groupName, l.feedID, l.marketID, status, status == RiskStatus.SUCCESS ? "" : status.ToString()));
                    if (status == RiskStatus.SUCCESS) {
                        server.limits.RemoveAll(o => o.groupName == l.groupName && o.feedID == l.feedID && o.marketID == l.marketID);
                        server.limits.Add(l);
                        limits.Add(l);
                    }
                }
                foreach (TradeState u in c.groupStates) {
                    RiskStatus status = server.riskCheck(u.groupName, u.feedID, u.marketID);
                    usageStatus.Add(new RiskUsageStatus(u.groupName, u.settlTime, u.feedID, u.marketID, status, status == RiskStatus.SUCCESS ? "" : status.ToString()));
                    if (status == RiskStatus.SUCCESS) {
                        // a usage is per settlement date too, so that positions sum over the dates
                        server.usages.RemoveAll(o => o.groupName == u.groupName && o.feedID == u.feedID && o.marketID == u.marketID && o.settlTime == u.settlTime);
                        server.usages.Add(u);
                    }
                }
            }
            _riskChunks.Clear();
            server.print("risk " + user.name + ": " + id + (replace ? " replace, " : " delta, ") + limitStatus.Count + " limits, " + usageStatus.Count + " usages");
            send(new RiskResponseMessage { contents = new RiskResponse(id, limitStatus.ToArray(), usageStatus.ToArray()) });
            TradeLimitDataMessage snapshot = server.riskSnapshot(id);
            foreach (Session s in server.loggedIn()) {
                if (s.user.type == UserType.ADMIN) {
                    s.send(snapshot);
                }
                foreach (TradeLimit l in limits.FindAll(l => l.groupName == s.user.group)) {
                    var fm = new FeedMarketID { feedID = l.feedID, marketID = l.marketID };
                    s.send(new EventReportMessage { contents = new EventReport(ExchEventType.CREDITAVAILABLE, fm, l.groupName) });
                }
            }
        }
    }
}
