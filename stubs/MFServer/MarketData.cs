// STAND-IN: the market-data part of the stand-in NorleLix API server (see ApiServer.cs).
using System.Collections.Generic;
using System.Linq;
using com.norlelix.api;

namespace MFServer {
    /** The book of one market: resting orders and quotes in time order, and the last trade. */
    internal class Book {
        public int feedID;
        public int marketID;
        public readonly List<Order> orders = new List<Order>();
        public MDEntry lastTrade;
    }

    public partial class ApiServer {
        private readonly Dictionary<(int, int), Book> _books = new Dictionary<(int, int), Book>();

        internal Book book(int feedID, int marketID) {
            if (!_books.TryGetValue((feedID, marketID), out Book b)) {
                _books[(feedID, marketID)] = b = new Book { feedID = feedID, marketID = marketID };
            }
            return b;
        }

        /** A snapshot of the book: one entry per element, side and price, and the last trade. */
        internal MktDataMessage snapshot(Book b, FeedMarketID[] batch = null, long batchID = 0) {
            var entries = b.orders.GroupBy(o => (o.element, o.side, o.price.toLong()))
                .Select(g => new MDEntry(g.First().price, new MFFloat(g.Sum(o => o.amount.toLong())), MFFloat.NA, MDUpdateAction.NEW, g.Key.element, g.Key.side, 0, (short)g.Count(), null))
                .ToList();
            if (b.lastTrade != null) {
                entries.Add(b.lastTrade);
            }
            long now = MFUtil.now();
            var view = new MarketView(new FeedMarketID(b.marketID, b.feedID), now, now, now, now, now, 0, true, entries.ToArray());
            return new MktDataMessage(view, batch ?? new FeedMarketID[0], batchID, 0);
        }

        /** Sends a fresh snapshot of the book to its subscribers and to the batches that hold it. */
        internal void publish(Book b) {
            foreach (Session s in loggedIn()) {
                if (s.subscribed(APIType.MARKETDATA, b.feedID, b.marketID)) {
                    s.send(snapshot(b));
                }
                foreach (var e in s.batches.Where(e => e.Value.Any(fm => fm.feedID == b.feedID && fm.marketID == b.marketID)).ToList()) {
                    s.sendBatch(e.Key);
                }
            }
        }
    }

    public partial class Session {
        /** The registered batches: batch id → its markets. */
        internal readonly Dictionary<int, FeedMarketID[]> batches = new Dictionary<int, FeedMarketID[]>();

        partial void subscribedTo(Subscription sub) {
            if (sub.apiType == APIType.MARKETDATA) {
                send(server.snapshot(server.book(sub.feedID, sub.marketID)));
            } else if (sub.apiType == APIType.TRADING) {
                lastSequenceID(sub);
            } else if (sub.apiType == APIType.MARKET_MAKER_PRICING) {
                requestQuotes(sub.feedID);
            }
        }

        public void handle(RequestSnapshotMessage msg) {
            foreach (int marketID in msg.markets ?? new int[0]) {
                if (server.market(msg.feedID, marketID) != null) {
                    send(server.snapshot(server.book(msg.feedID, marketID)));
                }
            }
        }

        internal void sendBatch(int batchID) {
            FeedMarketID[] batch = batches[batchID];
            foreach (FeedMarketID fm in batch) {
                send(server.snapshot(server.book(fm.feedID, fm.marketID), batch, batchID));
            }
            send(new BatchesCompletedMessage(new[] { batchID }));
        }

        public void handle(BatchRegisterMessage msg) {
            batches[msg.batchDefID] = (msg.marketIDList ?? new int[0]).Where(m => server.market(msg.feedID, m) != null)
                .Select(m => new FeedMarketID(m, msg.feedID)).ToArray();
            sendBatch(msg.batchDefID);
        }

        public void handle(BatchUnregisterMessage msg) {
            batches.Remove(msg.batchDefID);
        }
    }
}
