// STAND-IN: the trading part of the stand-in NorleLix API server (see ApiServer.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using com.norlelix.api;

namespace MFServer {
    /** An order on a book; a market maker's quote is one with element QUOTE. */
    internal class Order {
        public User user;
        public long orderID;
        public string clOrdID;
        public int feedID;
        public int marketID;
        public Side side;
        /** What is left to fill. */
        public MFFloat amount;
        public MFFloat price;
        public OrderType ordType;
        public TimeInForce timeInForce;
        public MDElement element = MDElement.LEVEL;
        public bool done;

        /** Whether a resting order at price p can fill this one. */
        public bool crosses(MFFloat p) {
            return ordType == OrderType.MARKET || (side == Side.BID ? p.lte(price) : p.gte(price));
        }
    }

    public partial class ApiServer {
        /** Every order seen, by order id. */
        internal readonly Dictionary<long, Order> orders = new Dictionary<long, Order>();
        /** The order events sent to each user on each feed; the sequence id is the index + 1. */
        private readonly Dictionary<(User, int), List<IMessage>> _kept = new Dictionary<(User, int), List<IMessage>>();
        private long _nextTradeID;

        internal List<IMessage> kept(User u, int feedID) {
            if (!_kept.TryGetValue((u, feedID), out List<IMessage> list)) {
                _kept[(u, feedID)] = list = new List<IMessage>();
            }
            return list;
        }

        /** Sends an order event, made with the user's next sequence id on the feed, to the user's sessions and keeps it. */
        internal void toUser(User u, int feedID, Func<int, IMessage> make) {
            List<IMessage> list = kept(u, feedID);
            IMessage msg = make(list.Count + 1);
            list.Add(msg);
            foreach (Session s in sessions.FindAll(s => s.user == u)) {
                s.send(msg);
            }
        }

        internal void orderDone(Order o) {
            o.done = true;
            book(o.feedID, o.marketID).orders.Remove(o);
            toUser(o.user, o.feedID, seq => new OrderDoneMessage { contents = new OrderDone(seq, o.orderID, o.clOrdID, "", "", 0, 0, MFUtil.now(), 0, o.feedID, o.marketID) });
        }

        internal void orderCanceled(Order o, string cxlID) {
            toUser(o.user, o.feedID, seq => new OrderCanceledMessage { contents = new OrderCanceled(seq, o.orderID, o.clOrdID, "", cxlID, "", 0, 0,
                MFUtil.now(), 0, o.feedID, o.marketID, o.side, o.amount, o.price, CancelReason.CANCEL_REQUESTED, "") });
            orderDone(o);
        }

        /** A quote about to be hit: a market-maker part may hold the taker (held = true) and fill it later. */
        partial void quoteHit(Order taker, Order quote, ref bool held);

        /** Fills the taker against the book, best price first, then oldest; false if a market maker holds it. */
        internal bool match(Order taker) {
            Book b = book(taker.feedID, taker.marketID);
            while (MFFloat.isValid(taker.amount) && taker.amount.gt(MFFloat.ZERO)) {
                var crossing = b.orders.Where(o => o.side != taker.side && taker.crosses(o.price));
                Order best = (taker.side == Side.BID ? crossing.OrderBy(o => o.price.toLong()) : crossing.OrderByDescending(o => o.price.toLong())).FirstOrDefault();
                if (best == null) {
                    break;
                }
                bool held = false;
                if (best.element == MDElement.QUOTE) {
                    quoteHit(taker, best, ref held);
                }
                if (held) {
                    return false;
                }
                fill(taker, best, taker.amount.lt(best.amount) ? taker.amount : best.amount);
            }
            return true;
        }

        /** One fill at the resting price: trade captures, drop copies, the resting order done when filled. */
        internal void fill(Order taker, Order resting, MFFloat amount) {
            Book b = book(taker.feedID, taker.marketID);
            taker.amount = taker.amount.sub(amount);
            resting.amount = resting.amount.sub(amount);
            string tradeID = "T" + ++_nextTradeID;
            foreach (Order o in new[] { taker, resting }) {
                Order other = o == taker ? resting : taker;
                toUser(o.user, o.feedID, seq => new TradeCaptureMessage { origPrice = resting.price, contents = new TradeCapture(seq, o.orderID, o.clOrdID, "", "", tradeID, "",
                    0, 0, MFUtil.now(), 0, o.feedID, o.feedID, o.marketID, o.side, amount, resting.price, o == taker, MatchStatus.DONE, other.user.name, 0, 0) });
            }
            foreach (Session s in sessions.FindAll(s => s.subscribed(APIType.TRADING, taker.feedID, 0))) {
                toUser(s.user, taker.feedID, seq => new DropCopyMessage { contents = new DropCopy(seq, "", "", taker.user.name, "", "", taker.clOrdID, "", "", tradeID, "",
                    0, 0, MFUtil.now(), 0, taker.feedID, taker.feedID, taker.marketID, taker.side, resting.price, resting.price, amount, "", MFFloat.NA, "", MFFloat.NA, "",
                    true, MatchStatus.DONE, resting.user.name, 0, 0) });
            }
            b.lastTrade = new MDEntry(resting.price, amount, MFFloat.NA, MDUpdateAction.NEW, MDElement.LAST_TRADE, taker.side, 0, 1, null);
            if (!resting.amount.gt(MFFloat.ZERO)) {
                orderDone(resting);
            }
        }

        /** After matching: done when filled, a LIMIT DAY/GTC order rests, the rest of others is cancelled. */
        internal void finish(Order taker) {
            if (!taker.amount.gt(MFFloat.ZERO)) {
                orderDone(taker);
            } else if (taker.ordType == OrderType.LIMIT && (taker.timeInForce == TimeInForce.DAY || taker.timeInForce == TimeInForce.GTC)) {
                if (!book(taker.feedID, taker.marketID).orders.Contains(taker)) {
                    book(taker.feedID, taker.marketID).orders.Add(taker);
                }
            } else {
                orderCanceled(taker, "");
            }
            publish(book(taker.feedID, taker.marketID));
        }

        /** How much of the opposite side the taker could fill at once. */
        internal MFFloat available(Order taker) {
            long sum = book(taker.feedID, taker.marketID).orders.Where(o => o.side != taker.side && taker.crosses(o.price)).Sum(o => o.amount.toLong());
            return new MFFloat(sum);
        }
    }

    public partial class Session {
        private RejectReason rejectReason(SubmitOrder o) {
            APIFeed feed = server.feed(o.feedID);
            if (feed == null || (feed.flags & 4L) == 0) return RejectReason.INVALID_FEED;
            if (server.market(o.feedID, o.marketID) == null) return RejectReason.INVALID_MARKET;
            if (o.side != Side.BID && o.side != Side.OFR) return RejectReason.INVALID_ORDER;
            if (!MFFloat.isValid(o.amount) || !o.amount.gt(MFFloat.ZERO)) return RejectReason.INCORRECT_QUANTITY;
            if (o.ordType == OrderType.LIMIT && !MFFloat.isValid(o.price)) return RejectReason.INCORRECT_PRICE;
            if (o.ordType != OrderType.MARKET && o.ordType != OrderType.LIMIT) return RejectReason.INVALID_ORDER_TYPE;
            if (server.orders.ContainsKey(o.orderID)) return RejectReason.DUPLICATE_ORDER;
            if (user.locked) return RejectReason.LOCKED_USER;
            return RejectReason._INVALID;
        }

        public void handle(SubmitOrderMessage msg) {
            SubmitOrder o = msg.contents;
            server.print("order " + user.name + ": " + o.clOrdID + " " + msg.quoteID);
            RejectReason reason = rejectReason(o);
            if (reason != RejectReason._INVALID) {
                server.toUser(user, o.feedID, seq => new OrderRejectedMessage { contents = new OrderRejected(seq, o.orderID, o.clOrdID, "", 0, 0, now(), 0, o.feedID, o.marketID, reason, reason.ToString()) });
                return;
            }
            var order = new Order { user = user, orderID = o.orderID, clOrdID = o.clOrdID, feedID = o.feedID, marketID = o.marketID, side = o.side,
                amount = o.amount, price = o.price, ordType = o.ordType, timeInForce = o.timeInForce };
            server.orders[order.orderID] = order;
            server.toUser(user, o.feedID, seq => new OrderReceivedMessage { contents = new OrderReceived(seq, o.orderID, o.clOrdID, "", now(), 0, o.feedID, o.marketID, o.side, o.amount, o.price, o.ordType, o.timeInForce) });
            submitted(order);
            if (o.timeInForce == TimeInForce.FOK && server.available(order).lt(order.amount)) {
                server.finish(order);
            } else if (server.match(order)) {
                server.finish(order);
            }
        }

        private void submitted(Order o) {
            server.toUser(user, o.feedID, seq => new OrderSubmittedMessage { contents = new OrderSubmitted(seq, o.orderID, o.clOrdID, "", "", o.amount, OrderStatus.ACCEPTED, 0, 0, now(), 0, o.feedID, o.marketID) });
        }

        /** The user's order with that id that still rests on its book, or null. */
        private Order resting(long orderID) {
            server.orders.TryGetValue(orderID, out Order o);
            return o != null && o.user == user && !o.done ? o : null;
        }

        public void handle(ModifyOrderMessage msg) {
            ModifyOrder m = msg.contents;
            Order o = resting(m.orderID);
            if (o == null) {
                server.toUser(user, m.feedID, seq => new OrderRejectedMessage { contents = new OrderRejected(seq, m.orderID, m.clNewID, "", 0, 0, now(), 0, m.feedID, m.marketID, RejectReason.UNKNOWN_ORDER, "not resting") });
                return;
            }
            o.amount = MFFloat.isValid(m.amount) ? m.amount : o.amount;
            o.price = MFFloat.isValid(m.price) ? m.price : o.price;
            o.clOrdID = string.IsNullOrEmpty(m.clNewID) ? o.clOrdID : m.clNewID;
            server.book(o.feedID, o.marketID).orders.Remove(o);
            submitted(o);
            if (server.match(o)) {
                server.finish(o);
            }
        }

        private void cancel(Order o, long orderID, string clOrdID, string cxlID) {
            if (o != null && !o.done) {
                server.orderCanceled(o, cxlID);
                server.publish(server.book(o.feedID, o.marketID));
                return;
            }
            CancelRejectReason reason = o == null ? CancelRejectReason.UNKNOWN_ORDER : CancelRejectReason.TOO_LATE_TO_CANCEL;
            int feedID = o == null ? -1 : o.feedID;
            server.toUser(user, feedID, seq => new OrderCancelRejectedMessage { contents = new OrderCancelRejected(seq, orderID, clOrdID, "", cxlID, "", 0, 0, now(), 0,
                feedID, o == null ? -1 : o.marketID, reason, reason.ToString()) });
        }

        public void handle(CancelOrderMessage msg) {
            CancelOrder c = msg.contents;
            server.orders.TryGetValue(c.orderID, out Order o);
            cancel(o != null && o.user == user ? o : null, c.orderID, c.clOrdID, c.cxlID);
        }

        public void handle(CancelAllOrderMessage msg) {
            foreach (Order o in server.orders.Values.Where(o => o.user == user && o.feedID == msg.contents.feedID && !o.done).ToList()) {
                cancel(o, o.orderID, o.clOrdID, msg.contents.cxlID);
            }
        }

        public void handle(ReplayMessage msg) {
            bool known = server.feed(msg.feedID) != null;
            if (known) {
                List<IMessage> list = server.kept(user, msg.feedID);
                for (int i = Math.Max(msg.first, 1); i <= Math.Min(msg.last, list.Count); i++) {
                    send(list[i - 1]);
                }
            }
            send(new ReplayDoneMessage { contents = new ReplayDone(msg.feedID, known ? ReplayStatus.DONE : ReplayStatus.REJECTED) });
        }

        private void lastSequenceID(Subscription sub) {
            send(new LastSequenceIDMessage { feedID = sub.feedID, origFeedID = sub.feedID, sequenceID = server.kept(user, sub.feedID).Count });
        }
    }
}
