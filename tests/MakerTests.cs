/*
 * Drives a market maker and a taker against one StandIn server, each with its event loop on its
 * own thread and its own Recorder. The pricing test follows quote requests, mass quotes, a
 * rejection and the cancel calls through the taker's changing snapshots. The trading test follows
 * taker orders that reach the maker against its quote, with full accept, partial accept, reject
 * and no answer. Each step waits for the event it caused before the next call, so every snapshot
 * and ack is matched to the step that produced it.
 */
using System.Linq;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class MakerTests {
        private static MFFloat f(string s) { return MFFloat.valueOf(s); }

        /// <summary>
        /// Every quote built here has amount 5 and null as its last argument; only the id, side and
        /// price vary.
        /// </summary>
        private static MFQuote q(string id, Side side, string price) { return new MFQuote(id, f(price), f("5"), side, null); }

        /** The QUOTE entries of a snapshot as "side price", in the order they were quoted. */
        private static string quotes(MarketView v) {
            return string.Join(",", v.mdEntryList.Where(e => e.element == MDElement.QUOTE).Select(e => e.side + " " + e.price.toDouble()));
        }

        private static MFMarketMaker open(StandIn standIn) {
            return MFMarketMaker.open("MakerUser", "MakerPassword", StandIn.Host, standIn.port);
        }

        [Fact]
        public void J16_market_maker_pricing() {
            using var standIn = new StandIn();
            Recorder hm = new Recorder(), ht = new Recorder();
            MFMarketMaker m = open(standIn);
            MiroRia t = standIn.open();
            using (Running.of(m, hm))
            using (Running.of(t, ht)) {
                // The taker's own subscription is what makes the market 201 snapshots arrive, and
                // the later quote checks read those snapshots.
                t.subscribeMD(2, 201);
                ht.wait<MarketView>("onMarketData");
                Assert.Equal(APIResult.OK, m.subscribePricing(2, "P"));
                // Subscribing to pricing on feed 2 is expected to raise exactly one quote request
                // for each of its markets, 201 and 202, each with its own request ID.
                QuoteRequest r1 = hm.wait<QuoteRequest>("onQuoteRequest", r => r.marketID == 201);
                QuoteRequest r2 = hm.wait<QuoteRequest>("onQuoteRequest", r => r.marketID == 202);
                Assert.Equal(2, hm.all<QuoteRequest>("onQuoteRequest").Count);
                Assert.NotEqual(r1.quoteReqID, r2.quoteReqID);

                m.submitQuotes(r1, new[] { q("a", Side.BID, "1.1"), q("b", Side.OFR, "1.2"), q("c", Side.OFR, "1.3") });
                MassQuoteAck ack = hm.wait<MassQuoteAck>("onMassQuoteAck");
                Assert.Equal((QuoteStatus.NOT_APPLICABLE, r1.quoteReqID), (ack.status, ack.quoteReqID));
                ht.wait<MarketView>("onMarketData", v => quotes(v) == "BID 1.1,OFR 1.2,OFR 1.3");

                m.rejectQuoteRequest(r2, QuoteRequestRejectReason.PASS, "busy");
                // After the rejection, quotes for r2 are refused: the ack is REJECTED and its text
                // names the request ID.
                m.submitQuotes(r2, new[] { q("x", Side.BID, "1.0") });
                ack = hm.wait<MassQuoteAck>("onMassQuoteAck", a => a.quoteReqID == r2.quoteReqID);
                Assert.Equal(QuoteStatus.REJECTED, ack.status);
                Assert.Contains(r2.quoteReqID, ack.text);

                m.cancelQuote(r1, "b");
                ht.wait<MarketView>("onMarketData", v => quotes(v) == "BID 1.1,OFR 1.3");
                m.submitQuotes(r1, new[] { q("d", Side.OFR, "1.4") });
                // A new submission replaces the earlier set for the request, so only the OFR 1.4
                // quote remains.
                ht.wait<MarketView>("onMarketData", v => quotes(v) == "OFR 1.4");
                m.cancelQuoteForSymbol(r1, "EURUSD.MM");
                // A count of 2 asks for the second snapshot with no quotes, because the one
                // recorded before any quoting would already satisfy a count of 1.
                ht.wait<MarketView>("onMarketData", v => quotes(v) == "", 2);
                m.submitQuotes(r1, new[] { q("e", Side.BID, "1.0"), q("f", Side.BID, "0.9") });
                ht.wait<MarketView>("onMarketData", v => quotes(v) == "BID 1,BID 0.9");
                m.cancelQuotes(r1);
                // This is the third empty snapshot, after the initial one and the one from
                // cancelQuoteForSymbol.
                ht.wait<MarketView>("onMarketData", v => quotes(v) == "", 3);
                // The count of 3 matches the three cancel calls made on r1.
                hm.wait<MassQuoteAck>("onMassQuoteAck", a => a.status == QuoteStatus.CANCELED && a.quoteReqID == r1.quoteReqID, 3);

                Assert.Equal(APIResult.OK, m.unsubscribePricing(2, "P"));
                hm.wait<SubscriptionEvent>("onSubscriptionEvent", e => e.status == SubscriptionStatus.DISABLED && e.sub.apiType == APIType.MARKET_MAKER_PRICING);
            }
        }

        /** A taker's crossing IOC order on the maker's offer; returns the maker's NewOrder for it. */
        private static NewOrder take(MiroRia t, Recorder hm, string clOrdID, string amount) {
            // The bid at 1.3 is above the maker's 1.2 offer, so it crosses it; as IOC, any part
            // the maker doesn't fill comes back canceled instead of resting.
            t.submitOrder(clOrdID, 2, 201, Side.BID, f(amount), f("1.3"), OrderType.LIMIT, TimeInForce.IOC);
            return hm.wait<NewOrder>("onNewOrder", n => n.clOrdID == clOrdID);
        }

        [Fact]
        public void J17_market_maker_trading() {
            // An answer window of one second lets the unanswered T4 order time out well inside the
            // test's wait limit.
            using var standIn = new StandIn(s => s.makerAnswerSeconds = 1);
            Recorder hm = new Recorder(), ht = new Recorder();
            MFMarketMaker m = open(standIn);
            MiroRia t = standIn.open();
            using (Running.of(m, hm))
            using (Running.of(t, ht)) {
                m.subscribePricing(2, "P");
                QuoteRequest r = hm.wait<QuoteRequest>("onQuoteRequest", x => x.marketID == 201);
                Assert.Equal(APIResult.OK, m.subscribeTrading(2, "T"));
                hm.wait<SubscriptionEvent>("onSubscriptionEvent", e => e.sub.apiType == APIType.MARKET_MAKER_TRADING);
                m.submitQuotes(r, new[] { new MFQuote("q", f("1.2"), f("100"), Side.OFR, null) });
                hm.wait<MassQuoteAck>("onMassQuoteAck");

                NewOrder n = take(t, hm, "T1", "2");
                // The maker sees the taker's side and amount, its own quote's price of 1.2 rather
                // than the taker's 1.3 limit, the quote and request IDs, and the taker's user.
                Assert.Equal((Side.BID, f("2"), f("1.2"), "q", r.quoteReqID, "TestUser"), (n.side, n.amount, n.price, n.quoteID, n.quoteReqID, n.partyID));
                m.acceptOrder(n);
                Assert.Equal(TradeStatus.NOT_APPLICABLE, hm.wait<TradeCaptureAck>("onTradeCaptureAck", a => a.execID == n.execID).status);
                TradeCapture tc = ht.wait<TradeCapture>("onTradeCapture", c => c.clOrdID == "T1");
                Assert.Equal((f("2"), f("1.2"), "MakerUser"), (tc.amount, tc.price, tc.counterPartyID));
                ht.wait<OrderDone>("onOrderDone", d => d.clOrdID == "T1");

                n = take(t, hm, "T2", "3");
                // Accepting 1 of the 3 ordered gives a trade of 1, and the remaining 3 - 1 = 2
                // comes back to the taker as canceled.
                m.acceptOrder(n, f("1"));
                Assert.Equal(f("1"), ht.wait<TradeCapture>("onTradeCapture", c => c.clOrdID == "T2").amount);
                Assert.Equal(f("2"), ht.wait<OrderCanceled>("onOrderCanceled", c => c.clOrdID == "T2").amount);
                ht.wait<OrderDone>("onOrderDone", d => d.clOrdID == "T2");

                n = take(t, hm, "T3", "1");
                m.rejectOrder(n, "no");
                TradeCaptureAck ack = hm.wait<TradeCaptureAck>("onTradeCaptureAck", a => a.execID == n.execID);
                Assert.Equal((TradeStatus.REJECTED, "no"), (ack.status, ack.text));
                ht.wait<OrderCanceled>("onOrderCanceled", c => c.clOrdID == "T3");

                // T4 gets no answer, so after makerAnswerSeconds the maker receives onOrderTimeout
                // and the taker a cancel.
                take(t, hm, "T4", "1");
                Assert.Equal("T4", hm.wait<OrderTimeout>("onOrderTimeout").clOrdID);
                ht.wait<OrderCanceled>("onOrderCanceled", c => c.clOrdID == "T4");

                Assert.Equal(APIResult.OK, m.unsubscribeTrading(2, "T"));
                hm.wait<SubscriptionEvent>("onSubscriptionEvent", e => e.status == SubscriptionStatus.DISABLED);
                // With trading unsubscribed, T5 no longer reaches the maker: the taker still gets
                // exactly one trade for it, and the maker's NewOrder count stays at 4, for T1 to
                // T4.
                t.submitOrder("T5", 2, 201, Side.BID, f("1"), f("1.3"), OrderType.LIMIT, TimeInForce.IOC);
                ht.wait<OrderDone>("onOrderDone", d => d.clOrdID == "T5");
                Assert.Single(ht.all<TradeCapture>("onTradeCapture"), c => c.clOrdID == "T5");
                Assert.Equal(4, hm.all<NewOrder>("onNewOrder").Count);
            }
        }
    }
}
