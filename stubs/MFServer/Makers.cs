// STAND-IN: the market-maker part of the stand-in NorleLix API server (see ApiServer.cs).
using System.Collections.Generic;
using System.Linq;
using com.norlelix.api;

namespace MFServer {
    /** A market maker's quote on a book; clOrdID holds its quoteID. */
    internal class Quote : Order {
        public string quoteReqID;
    }

    /** A taker's order held on a market maker's quote until the market maker answers. */
    internal class Held {
        public Order taker;
        public Quote quote;
        public string execID;
        public long deadline;
    }

    public partial class ApiServer {
        /** The open quote requests by quoteReqID: the market maker and the market. */
        internal readonly Dictionary<string, (User user, int feedID, int marketID)> quoteRequests = new Dictionary<string, (User, int, int)>();
        /** The held takers by execID. */
        internal readonly Dictionary<string, Held> heldTakers = new Dictionary<string, Held>();
        private long _nextMakerID;

        internal long nextMakerID() {
            return ++_nextMakerID;
        }

        /** Holds the taker when the quote's market maker trades: the market maker gets a NewOrder to answer. */
        partial void quoteHit(Order taker, Order quote, ref bool held) {
            Quote q = (Quote)quote;
            if (!sessions.Exists(s => s.user == q.user && s.subscribed(APIType.MARKET_MAKER_TRADING, q.feedID, 0))) {
                return;
            }
            held = true;
            var h = new Held { taker = taker, quote = q, execID = "E" + nextMakerID(), deadline = MFUtil.now() + makerAnswerSeconds * 1000000000L };
            heldTakers[h.execID] = h;
            toUser(q.user, q.feedID, seq => new NewOrderMessage(new NewOrder(seq, q.feedID, q.marketID, false, taker.side, q.price, taker.amount, taker.ordType,
                taker.user.name, taker.clOrdID, taker.orderID.ToString(), h.execID, q.clOrdID, q.quoteReqID, 0, 0, 0, MFUtil.now(), 0, 0, null)));
        }

        /** Fills the held taker by amount (may be zero); what is left of it is cancelled. */
        internal void settle(Held h, MFFloat amount) {
            heldTakers.Remove(h.execID);
            if (amount.gt(MFFloat.ZERO)) {
                fill(h.taker, h.quote, amount.lt(h.taker.amount) ? amount : h.taker.amount);
            }
            if (h.taker.amount.gt(MFFloat.ZERO)) {
                orderCanceled(h.taker, "");
            } else {
                orderDone(h.taker);
            }
            publish(book(h.taker.feedID, h.taker.marketID));
        }

        partial void tickMakers(long now) {
            foreach (Held h in heldTakers.Values.Where(h => h.deadline <= now).ToList()) {
                toUser(h.quote.user, h.quote.feedID, seq => new OrderTimeoutMessage(new OrderTimeout(seq, h.quote.feedID, h.quote.marketID, h.taker.clOrdID, 0, now, 0, h.execID)));
                settle(h, MFFloat.ZERO);
            }
        }
    }

    public partial class Session {
        /** Sends a quote request for each market of the feed. */
        internal void requestQuotes(int feedID) {
            foreach (APIMarket m in server.feed(feedID).marketList) {
                string id = "QR" + server.nextMakerID();
                server.quoteRequests[id] = (user, feedID, m.marketID);
                send(new QuoteRequestMessage(new QuoteRequest(feedID, m.marketID, false, id, "", MFFloat.NA, Side.BOTH, 0, 0, now(), 0, null)));
            }
        }

        private void massQuoteAck(int feedID, int marketID, string quoteReqID, QuoteStatus status, string text) {
            send(new MassQuoteAckMessage(new MassQuoteAck(feedID, marketID, quoteReqID, status, text, 0, now(), 0, null)));
        }

        public void handle(MassQuoteMessage msg) {
            MFMassQuote mq = msg.contents;
            if (!server.quoteRequests.TryGetValue(mq.quoteReqID ?? "", out var r) || r.user != user) {
                massQuoteAck(mq.feedID, mq.marketID, mq.quoteReqID, QuoteStatus.REJECTED, "unknown quote request " + mq.quoteReqID);
                return;
            }
            Book b = server.book(r.feedID, r.marketID);
            b.orders.RemoveAll(o => o.element == MDElement.QUOTE && o.user == user);
            foreach (MFQuote q in mq.quotes) {
                b.orders.Add(new Quote { user = user, orderID = server.nextMakerID(), clOrdID = q.quoteID, feedID = r.feedID, marketID = r.marketID, side = q.side,
                    amount = q.amount, price = q.price, ordType = OrderType.LIMIT, timeInForce = TimeInForce.DAY, element = MDElement.QUOTE, quoteReqID = mq.quoteReqID });
            }
            server.publish(b);
            massQuoteAck(r.feedID, r.marketID, mq.quoteReqID, QuoteStatus.NOT_APPLICABLE, "");
        }

        public void handle(CancelQuoteMessage msg) {
            CancelQuote c = msg.contents;
            Book b = server.book(c.feedID, c.marketID);
            b.orders.RemoveAll(o => o.element == MDElement.QUOTE && o.user == user
                && (c.type != QuoteCancelType.CANCEL_QUOTE_SPECIFIED_IN_QUOTE_ID || o.clOrdID == c.quoteID)
                && (c.type != QuoteCancelType.CANCEL_FOR_SYMBOL || server.market(c.feedID, c.marketID)?.name == c.detail));
            server.publish(b);
            massQuoteAck(c.feedID, c.marketID, c.quoteReqID, QuoteStatus.CANCELED, "");
        }

        public void handle(RejectQuoteRequestMessage msg) {
            RejectQuoteRequest r = msg.contents;
            server.print("quote request rejected by " + user.name + ": " + r.quoteReqID + " " + r.reason + " " + r.text);
            if (server.quoteRequests.TryGetValue(r.quoteReqID ?? "", out var q) && q.user == user) {
                server.quoteRequests.Remove(r.quoteReqID);
            }
        }

        /** The held taker of this market maker with the execID, or null after a TradeCaptureAck REJECTED. */
        private Held answered(int feedID, int marketID, string execID) {
            if (server.heldTakers.TryGetValue(execID ?? "", out Held h) && h.quote.user == user) {
                return h;
            }
            server.toUser(user, feedID, seq => new TradeCaptureAckMessage(new TradeCaptureAck(seq, feedID, marketID, execID, TradeStatus.REJECTED, "unknown order", 0, now(), 0, null)));
            return null;
        }

        public void handle(AcceptOrderMessage msg) {
            AcceptOrder a = msg.contents;
            Held h = answered(a.feedID, a.marketID, a.execID);
            if (h != null) {
                server.toUser(user, a.feedID, seq => new TradeCaptureAckMessage(new TradeCaptureAck(seq, a.feedID, a.marketID, a.execID, TradeStatus.NOT_APPLICABLE, "", 0, now(), 0, null)));
                server.settle(h, MFFloat.isValid(a.amount) ? a.amount : MFFloat.ZERO);
            }
        }

        public void handle(RejectOrderMessage msg) {
            RejectOrder r = msg.contents;
            Held h = answered(r.feedID, r.marketID, r.execID);
            if (h != null) {
                server.toUser(user, r.feedID, seq => new TradeCaptureAckMessage(new TradeCaptureAck(seq, r.feedID, r.marketID, r.execID, TradeStatus.REJECTED, r.text, 0, now(), 0, null)));
                server.settle(h, MFFloat.ZERO);
            }
        }
    }
}
