/*
 * Runs the library example in one of two modes chosen from the parsed command line. In admin mode
 * it prints every risk limit and user-group chain, closes the admin session and returns 0 without
 * reaching the client path. In client mode Main lists the feeds and markets, then passes a new
 * Program to client.run. From then on the callbacks drive one order: onStart subscribes and
 * submits it, onOrderSubmitted cancels it, and onOrderRejected or onOrderDone stops the client.
 */
using System;
using System.Collections.Generic;
using com.norlelix.api;

namespace Example {
    /**
     * The library's example: logs in with the options of MFArgsUtil, prints the feeds and markets,
     * subscribes to all market data, submits one LIMIT order, cancels it once it is submitted and
     * stops when it is done, printing each callback. With --admin it prints the risk data instead.
     */
    public class Program : AbstractMFHandler {
        public static int Main(string[] args) {
            MFArgsUtil.APIOptions opts = MFArgsUtil.parseArgs(args);
            // An unset host falls back to localhost, and an unset port to 10033; a port of 0
            // counts as unset.
            string host = opts.host ?? "localhost";
            int port = opts.port != 0 ? opts.port : 10033;
            if (opts.admin) {
                MFAdmin admin = MFAdmin.open(opts.username ?? "AdminUser", opts.password ?? "AdminPassword",
                    host, port, opts.althost, opts.altport);
                foreach (MFAdmin.RiskLimit limit in admin.getRiskLimits()) {
                    Console.WriteLine("risk limit " + limit);
                }
                foreach (KeyValuePair<string, string[]> chain in admin.getUserGroupChains()) {
                    // Each chain prints as its key followed by the group names joined with " > ",
                    // for example "group chain g1: a > b".
                    Console.WriteLine("group chain " + chain.Key + ": " + string.Join(" > ", chain.Value));
                }
                admin.close();
                return 0;
            }
            MiroRia client = MiroRia.open(opts.username ?? "TestUser", opts.password ?? "TestPassword",
                host, port, opts.althost, opts.altport);
            client.setDebug(opts.debugValue);
            client.setUseHeartbeat(opts.heartbeat);
            foreach (APIFeed feed in client.getFeeds()) {
                Console.WriteLine("feed " + feed.feedID + " " + feed.name + " (" + feed.exchangeName + "), flags " + feed.flags);
                foreach (APIMarket market in feed.marketList) {
                    Console.WriteLine("  market " + market.marketID + " " + market.name + ", min increment " + market.minIncrement);
                }
            }
            // The result of run becomes the exit code below: 0 for APIResult.OK and 1 for anything
            // else.
            APIResult result = client.run(new Program());
            Console.WriteLine("run: " + result);
            client.close();
            return result == APIResult.OK ? 0 : 1;
        }

        private static void print(string callback, object arg) {
            Console.WriteLine(callback + ": " + arg);
        }

        public override void onStart(MiroRia client) {
            print("onStart", "subscribeAllMD " + client.subscribeAllMD());
            foreach (APIFeed feed in client.getFeeds()) {
                // Only the first feed whose flags have the bit with value 4 set and that lists at
                // least one market is used, and its first market gets the order.
                if ((feed.flags & 4L) != 0 && feed.marketList.Length > 0) {
                    KeyValuePair<APIResult, long> sent = client.submitOrder("example-1", feed.feedID, feed.marketList[0].marketID,
                        Side.BID, MFFloat.valueOf("1"), MFFloat.valueOf("1"), OrderType.LIMIT, TimeInForce.DAY);
                    print("submitOrder", sent.Key + ", orderID " + sent.Value);
                    // A failed submit stops the client here; after a successful submit the client
                    // keeps running until a later callback stops it.
                    if (sent.Key != APIResult.OK) {
                        client.stop();
                    }
                    // Returning after the first matching feed keeps the example to a single order.
                    return;
                }
            }
            // Reached only when no feed qualified, so the run ends without any order.
            client.stop();
        }

        public override void onStop(MiroRia client) { print("onStop", client.getHostname()); }
        public override void onSubscriptionEvent(SubscriptionEvent e, MiroRia client) { print("onSubscriptionEvent", e); }
        public override void onMarketData(MarketView marketData, MiroRia client) { print("onMarketData", marketData); }
        public override void onOrderReceived(OrderReceived e, MiroRia client) { print("onOrderReceived", e); }
        public override void onOrderCanceled(OrderCanceled e, MiroRia client) { print("onOrderCanceled", e); }
        public override void onOrderCancelRejected(OrderCancelRejected e, MiroRia client) { print("onOrderCancelRejected", e); }

        public override void onOrderSubmitted(OrderSubmitted e, MiroRia client) {
            print("onOrderSubmitted", e);
            // The cancel names the submitted order by its clOrdID and has its own fixed id; the
            // result of cancelOrder is printed, not checked.
            print("cancelOrder", client.cancelOrder("example-cancel-1", e.clOrdID));
        }

        public override void onOrderRejected(OrderRejected e, MiroRia client) {
            print("onOrderRejected", e);
            // onStart, this callback and onOrderDone are the shown places that call stop.
            client.stop();
        }

        public override void onOrderDone(OrderDone e, MiroRia client) {
            print("onOrderDone", e);
            client.stop();
        }
    }
}
