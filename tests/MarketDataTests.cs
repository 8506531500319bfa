/*
 * Checks market-data subscriptions and market combinations for one client whose loop runs on a
 * background thread against a StandIn server. The first test rests a bid so that the subscribed
 * book has one level, then covers unsubscribe, a one-off snapshot, subscribing to all markets and
 * the error results. The second checks when batch-complete events fire for a registered
 * combination.
 */
using System;
using com.norlelix.api;
using Xunit;

namespace NorleLix.Tests {
    public class MarketDataTests {
        private static MFFloat f(string s) { return MFFloat.valueOf(s); }

        [Fact]
        public void J5_market_data() {
            using var standIn = new StandIn();
            var h = new Recorder();
            MiroRia c = standIn.open();
            using (Running.of(c, h)) {
                c.submitOrder("R1", 1, 101, Side.BID, f("2"), f("1.1"), OrderType.LIMIT, TimeInForce.DAY);
                h.wait<OrderSubmitted>("onOrderSubmitted");
                Assert.Equal(APIResult.OK, c.subscribeMD(1, 101, "S1"));
                SubscriptionEvent ev = h.wait<SubscriptionEvent>("onSubscriptionEvent");
                Assert.Equal((SubscriptionStatus.ENABLED, "S1", 101), (ev.status, ev.clSubID, ev.sub.marketID));
                // The resting DAY bid of 2 at 1.1 is the only entry expected in market 101's view.
                MDEntry level = Assert.Single(h.wait<MarketView>("onMarketData", m => m.fmID.marketID == 101).mdEntryList);
                Assert.Equal((MDElement.LEVEL, Side.BID, f("1.1"), f("2")), (level.element, level.side, level.price, level.amount));

                Assert.Equal(APIResult.OK, c.unsubscribeMD(1, 101));
                h.wait<SubscriptionEvent>("onSubscriptionEvent", e => e.status == SubscriptionStatus.DISABLED);
                Assert.Equal(APIResult.OK, c.requestSnapshot(1, 102));
                // Nothing rests on 102, so its snapshot arrives with an empty entry list.
                Assert.Empty(h.wait<MarketView>("onMarketData", m => m.fmID.marketID == 102).mdEntryList);

                Assert.Equal(APIResult.OK, c.subscribeAllMD());
                // Five ENABLED events in all: the earlier S1 subscription plus one for each of the
                // four markets waited for below.
                h.wait<SubscriptionEvent>("onSubscriptionEvent", e => e.status == SubscriptionStatus.ENABLED, 5);
                foreach (int m in new[] { 101, 102, 201, 202 }) {
                    h.wait<MarketView>("onMarketData", v => v.fmID.marketID == m);
                }
                // An unknown feed, a market ID the feed doesn't list, and market 301 on feed 3
                // each give their own result code.
                Assert.Equal(APIResult.INVALID_FEED, c.subscribeMD(9, 101));
                Assert.Equal(APIResult.INVALID_MARKET, c.subscribeMD(1, 999));
                Assert.Equal(APIResult.INVALID_MARKETDATA_FEED, c.subscribeMD(3, 301));
            }
        }

        [Fact]
        public void J6_market_combinations() {
            using var standIn = new StandIn();
            var h = new Recorder();
            MiroRia c = standIn.open();
            using (Running.of(c, h)) {
                // The pair holds the result and the ID that later onBatchComplete events carry;
                // registering already raises one such event.
                var reg = c.registerMarketComb(1, new[] { 101, 102 });
                Assert.Equal(APIResult.OK, reg.Key);
                Assert.Equal(reg.Value, h.wait<int>("onBatchComplete"));
                c.submitOrder("R1", 1, 102, Side.OFR, f("1"), f("150"), OrderType.LIMIT, TimeInForce.GTC);
                // The order on 102, one of the combined markets, raises a second batch event.
                h.wait<int>("onBatchComplete", null, 2);
                Assert.Equal(APIResult.OK, c.unregisterMarketComb(reg.Value));
                c.submitOrder("R2", 1, 102, Side.OFR, f("1"), f("151"), OrderType.LIMIT, TimeInForce.GTC);
                // The test takes the arrival of this 201 snapshot as the point after R2's
                // handling, and the count then shows no further batch event once the combination
                // was unregistered.
                c.requestSnapshot(2, 201);
                h.wait<MarketView>("onMarketData", m => m.fmID.marketID == 201);
                Assert.Equal(2, h.all<int>("onBatchComplete").Count);
            }
        }
    }
}
