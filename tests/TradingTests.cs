/*
 * Xunit tests drive trading sessions opened from a StandIn against each other. Each test opens one
 * or more MiroRia sessions, runs each with its own Recorder inside Running.of, issues order calls,
 * and then blocks on the recorder until the named callback with a matching payload arrives.
 * Synchronous APIResult codes are asserted straight from each call's return value. Fills, rejects
 * and cancels arrive asynchronously and are asserted from recorded callbacks. Because the Running
 * scopes are inner using blocks, they always close before the method-scoped StandIn is disposed.
 */
using System;
using System.Collections.Generic;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class TradingTests {
        /// <summary>
        /// Shorthand so prices and amounts read as decimal literals; parsing throws on more than
        /// nine fractional digits, as ValueTypeTests shows.
        /// </summary>
        private static MFFloat f(string s) { return MFFloat.valueOf(s); }

        /// <summary>
        /// Places a one-unit DAY limit order and blocks until its onOrderSubmitted arrives, so
        /// later calls act on an order already seen as submitted. The market ID is derived from the
        /// feed, e.g. feed 1 gives 101 and feed 3 gives 301. The returned pair's Value is used by
        /// callers as the order ID for cancel-by-ID.
        /// </summary>
        private static KeyValuePair<APIResult, long> rest(MiroRia c, Recorder h, string clOrdID, int feedID, Side side, string price) {
            var r = c.submitOrder(clOrdID, feedID, feedID * 100 + 1, side, f("1"), f(price), OrderType.LIMIT, TimeInForce.DAY);
            h.wait<OrderSubmitted>("onOrderSubmitted", o => o.clOrdID == clOrdID);
            return r;
        }

        [Fact]
        public void J7_submit_orders() {
            using var standIn = new StandIn();
            Recorder ha = new Recorder(), hb = new Recorder();
            MiroRia a = standIn.open(), b = standIn.open("TestUser2", "TestPassword2");
            using (Running.of(a, ha))
            using (Running.of(b, hb)) {
                // A1 offers 2 at 1.2. B1 then bids 1 at 1.3 IOC, so it crosses and fills 1 at the
                // resting price 1.2, leaving 1 of A1 open.
                a.submitOrder("A1", 1, 101, Side.OFR, f("2"), f("1.2"), OrderType.LIMIT, TimeInForce.DAY);
                ha.wait<OrderSubmitted>("onOrderSubmitted", o => o.clOrdID == "A1" && o.ordStatus == OrderStatus.ACCEPTED);
                var json = OrderParametersBuilder.Create().Add("account", "X7").Build();
                b.submitOrder("B1", 1, 101, Side.BID, f("1"), f("1.3"), MFFloat.NA, MFFloat.NA, MFFloat.NA, OrderType.LIMIT, TimeInForce.IOC, json);
                hb.wait<OrderReceived>("onOrderReceived", o => o.clOrdID == "B1");
                TradeCapture tb = hb.wait<TradeCapture>("onTradeCapture", t => t.clOrdID == "B1");
                TradeCapture ta = ha.wait<TradeCapture>("onTradeCapture", t => t.clOrdID == "A1");
                Assert.Equal((true, f("1.2"), f("1"), "TestUser"), (tb.isTaker, tb.price, tb.amount, tb.counterPartyID));
                Assert.Equal((false, Side.OFR, "TestUser2"), (ta.isTaker, ta.side, ta.counterPartyID));
                hb.wait<OrderDone>("onOrderDone", o => o.clOrdID == "B1");
                standIn.printed.wait(p => p.Contains("B1 {\"account\":\"X7\"}"));

                var kv = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("k", "v") };
                // B2 is a market IOC bid for 1 that passes a key-value list instead of built JSON.
                // It takes A1's remaining 1, which is why A1 is done afterwards. B3 finds no
                // offers left and rests as a GTC bid at 1.0.
                b.submitOrder("B2", 1, 101, Side.BID, f("1"), MFFloat.NA, MFFloat.NA, MFFloat.NA, MFFloat.NA, OrderType.MARKET, TimeInForce.IOC, kv);
                b.submitOrder("B3", 1, 101, Side.BID, f("1"), f("1.0"), MFFloat.NA, MFFloat.NA, OrderType.LIMIT, TimeInForce.GTC);
                hb.wait<OrderSubmitted>("onOrderSubmitted", o => o.clOrdID == "B3");
                ha.wait<OrderDone>("onOrderDone", o => o.clOrdID == "A1");
                standIn.printed.wait(p => p.Contains("B2 {\"k\":\"v\"}"));

                // A null clOrdID, or the clOrdID of a live order, is refused synchronously through
                // Key. B4 (invalid side) and B5 (market 999) are accepted by the call and only
                // rejected later through onOrderRejected.
                Assert.Equal(APIResult.INVALID_CLIENT_ORDERID, b.submitOrder(null, 1, 101, Side.BID, f("1"), f("1"), OrderType.LIMIT, TimeInForce.DAY).Key);
                Assert.Equal(APIResult.DUPLICATE_CLIENT_ORDERID, b.submitOrder("B3", 1, 101, Side.BID, f("1"), f("1"), OrderType.LIMIT, TimeInForce.DAY).Key);
                b.submitOrder("B4", 1, 101, Side._INVALID, f("1"), f("1"), OrderType.LIMIT, TimeInForce.DAY);
                b.submitOrder("B5", 1, 999, Side.BID, f("1"), f("1"), OrderType.LIMIT, TimeInForce.DAY);
                Assert.Equal(RejectReason.INVALID_MARKET, hb.wait<OrderRejected>("onOrderRejected", r => r.clOrdID == "B5").reason);
                Assert.Equal(RejectReason.DUPLICATE_ORDER, hb.wait<OrderRejected>("onOrderRejected", r => r.clOrdID == "B3").reason);
                // the duplicate's reject keeps the live order's clOrdID
                Assert.Equal(APIResult.OK, b.cancelOrder("XB3", "B3"));
                hb.wait<OrderCanceled>("onOrderCanceled", o => o.cxlID == "XB3");
                Assert.Equal(RejectReason.INVALID_ORDER, hb.wait<OrderRejected>("onOrderRejected", r => r.clOrdID == "B4").reason);
                // Counted over every recorded reject, so any further reject without a clOrdID
                // fails the test.
                Assert.Single(hb.all<OrderRejected>("onOrderRejected").FindAll(r => string.IsNullOrEmpty(r.clOrdID)));
            }
        }

        [Fact]
        public void J8_modify_orders() {
            using var standIn = new StandIn();
            var h = new Recorder();
            MiroRia c = standIn.open();
            using (Running.of(c, h)) {
                // M1 rests as a bid of 1 at 1.0 before the market data subscription on feed 1,
                // market 101.
                rest(c, h, "M1", 1, Side.BID, "1.0");
                c.subscribeMD(1, 101);
                // The modify replaces M1 under the new clOrdID M2. A book with a single entry at
                // 1.05 for 3 shows the old level was replaced rather than added to.
                Assert.Equal(APIResult.OK, c.modifyOrder("M1", "M2", f("3"), f("1.05")).Key);
                OrderSubmitted s = h.wait<OrderSubmitted>("onOrderSubmitted", o => o.clOrdID == "M2");
                Assert.Equal(f("3"), s.amount);
                h.wait<MarketView>("onMarketData", m => m.mdEntryList.Length == 1 && m.mdEntryList[0].price == f("1.05") && m.mdEntryList[0].amount == f("3"));
                // An NA amount leaves the size at 3 while the price moves to 1.01.
                c.modifyOrder("M2", "M3", MFFloat.NA, f("1.01"));
                h.wait<MarketView>("onMarketData", m => m.mdEntryList.Length == 1 && m.mdEntryList[0].price == f("1.01") && m.mdEntryList[0].amount == f("3"));
                // Modifying an unknown order fails synchronously and is also rejected
                // asynchronously under the new clOrdID M4.
                Assert.Equal(APIResult.INVALID_CLIENT_ORDERID, c.modifyOrder("nope", "M4", f("1"), f("1")).Key);
                Assert.Equal(RejectReason.UNKNOWN_ORDER, h.wait<OrderRejected>("onOrderRejected", r => r.clOrdID == "M4").reason);
            }
        }

        [Fact]
        public void J9_cancel_orders() {
            using var standIn = new StandIn();
            Recorder ha = new Recorder(), hb = new Recorder();
            MiroRia a = standIn.open(), b = standIn.open("TestUser2", "TestPassword2");
            using (Running.of(a, ha))
            using (Running.of(b, hb)) {
                rest(a, ha, "C1", 1, Side.BID, "1.0");
                long c2 = rest(a, ha, "C2", 1, Side.BID, "1.0").Value;
                // Cancels by clOrdID here and by the order ID returned from rest on the next line.
                Assert.Equal(APIResult.OK, a.cancelOrder("X1", "C1"));
                Assert.Equal(APIResult.OK, a.cancelOrder("X2", c2));
                OrderCanceled x1 = ha.wait<OrderCanceled>("onOrderCanceled", o => o.cxlID == "X1");
                Assert.Equal(("C1", CancelReason.CANCEL_REQUESTED), (x1.clOrdID, x1.reason));
                Assert.Equal(c2, ha.wait<OrderCanceled>("onOrderCanceled", o => o.cxlID == "X2").orderID);
                ha.wait<OrderDone>("onOrderDone", o => o.clOrdID == "C2");

                long c3 = rest(a, ha, "C3", 1, Side.BID, "1.0").Value;
                // Hook run on A's callbacks: when C3's trade capture arrives, the cancel is sent
                // only after C3 has filled, so it gets TOO_LATE_TO_CANCEL.
                ha.then = (name, arg) => {
                    if (name == "onTradeCapture") a.cancelOrder("X3", c3);
                };
                // C1 and C2 are already cancelled, so this market offer of 1 can only fill C3.
                b.submitOrder("B1", 1, 101, Side.OFR, f("1"), MFFloat.NA, OrderType.MARKET, TimeInForce.IOC);
                Assert.Equal(CancelRejectReason.TOO_LATE_TO_CANCEL, ha.wait<OrderCancelRejected>("onOrderCancelRejected", r => r.cxlID == "X3").reason);
                // An unknown clOrdID returns INVALID_ORDERID and still produces an UNKNOWN_ORDER
                // cancel reject.
                Assert.Equal(APIResult.INVALID_ORDERID, a.cancelOrder("X4", "nope"));
                Assert.Equal(CancelRejectReason.UNKNOWN_ORDER, ha.wait<OrderCancelRejected>("onOrderCancelRejected", r => r.cxlID == "X4").reason);

                rest(a, ha, "C5", 1, Side.BID, "1.0");
                rest(a, ha, "C6", 1, Side.OFR, "2.0");
                // Cancelling all orders on feed 1 hits both the C5 bid and the C6 offer, so two
                // cancels share cxlID X5.
                Assert.Equal(APIResult.OK, a.cancelAll(1, "X5"));
                ha.wait<OrderCanceled>("onOrderCanceled", o => o.cxlID == "X5", 2);
                // C7 is on feed 1 and C8 on feed 3. cancelAll without a feed cancels both, giving
                // two cancels with cxlID X6.
                rest(a, ha, "C7", 1, Side.BID, "1.0");
                rest(a, ha, "C8", 3, Side.BID, "1.0");
                Assert.Equal(APIResult.OK, a.cancelAll("X6"));
                ha.wait<OrderDone>("onOrderDone", o => o.clOrdID == "C7");
                ha.wait<OrderDone>("onOrderDone", o => o.clOrdID == "C8");
                Assert.Equal(2, ha.all<OrderCanceled>("onOrderCanceled").FindAll(o => o.cxlID == "X6").Count);
            }
        }

        [Fact]
        public void J10_order_flow_and_replay() {
            using var standIn = new StandIn();
            Recorder ha = new Recorder(), hb = new Recorder(), hc = new Recorder();
            MiroRia a = standIn.open(), b = standIn.open("TestUser2", "TestPassword2"), c = standIn.open("TestUser3", "TestPassword3");
            using (Running.of(a, ha))
            using (Running.of(b, hb))
            using (Running.of(c, hc)) {
                // Sequence IDs per feed: b starts at -2 before any activity, reaches 4 after B1's
                // flow, and c, which only receives drop copies, reaches 1.
                Assert.Equal(-2, b.getSequenceID(1));
                // Waiting for the TRADING subscription to be enabled before crossing keeps the
                // drop copy from being missed.
                Assert.Equal(APIResult.OK, c.subscribeOF(1));
                hc.wait<SubscriptionEvent>("onSubscriptionEvent", e => e.sub.apiType == APIType.TRADING && e.status == SubscriptionStatus.ENABLED);
                rest(a, ha, "A1", 1, Side.OFR, "1.2");
                // The FOK bid of 1 at 1.2 fully fills A1's offer of 1, and c receives a drop copy
                // naming the taker and its counterparty.
                b.submitOrder("B1", 1, 101, Side.BID, f("1"), f("1.2"), OrderType.LIMIT, TimeInForce.FOK);
                DropCopy dc = hc.wait<DropCopy>("onDropCopy");
                Assert.Equal(("B1", "TestUser2", f("1.2"), f("1"), "TestUser"), (dc.clOrdID, dc.userName, dc.price, dc.baseCurrAmt, dc.counterPartyID));
                hb.wait<OrderDone>("onOrderDone", o => o.clOrdID == "B1");
                Assert.Equal(4, b.getSequenceID(1));
                Assert.Equal(1, c.getSequenceID(1));

                Assert.Equal(APIResult.OK, b.replay(1, 2, 3));
                Assert.Equal(ReplayStatus.DONE, hb.wait<ReplayDone>("onReplayDone").replayStatus);
                // These counts include the live callbacks as well as the replayed ones.
                Assert.Equal(2, hb.all<OrderSubmitted>("onOrderSubmitted").Count);
                Assert.Equal(2, hb.all<TradeCapture>("onTradeCapture").Count);
                Assert.Single(hb.all<OrderDone>("onOrderDone"));
                b.replay(9, 1, 5);
                // The third argument waits for the second ReplayDone, since the first one was
                // already recorded.
                Assert.Equal(ReplayStatus.REJECTED, hb.wait<ReplayDone>("onReplayDone", null, 2).replayStatus);

                Assert.Equal(APIResult.OK, c.unsubscribeOF(1));
                hc.wait<SubscriptionEvent>("onSubscriptionEvent", e => e.status == SubscriptionStatus.DISABLED);
            }
        }

        [Fact]
        public void J11_date_rollover() {
            // A one-second trade day makes a rollover arrive during the test.
            using var standIn = new StandIn(s => s.tradeDaySeconds = 1);
            var h = new Recorder();
            MiroRia c = standIn.open();
            using (Running.of(c, h)) {
                DateRollover d = h.wait<DateRollover>("onDateRollover", r => r.fmID.feedID == 3);
                Assert.Equal(-1, d.fmID.marketID);
                Assert.True(d.tradeDate > 0);
            }
        }
    }
}
