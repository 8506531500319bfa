/*
 * Gives the tests their means of waiting for things that happen on other threads. Arrivals keeps a
 * locked list and lets a test block, up to a fixed limit, until enough matching items have come
 * in. StandIn starts an ApiServer in-process and feeds its printed lines into one Arrivals.
 * Recorder implements the callbacks of all three handler interfaces and records each one by name
 * into another. Running starts a client's run loop on a background thread, waits for its onStart,
 * and on Dispose stops, joins and closes the client.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using com.norlelix.api;
using MFServer;
using Xunit;

namespace NorleLix.Tests {
    /** Items that arrive on other threads, and bounded waits for them. */
    public class Arrivals<T> {
        /// <summary>
        /// Fifteen seconds, used for every wait here and for joining a run thread.
        /// </summary>
        public const int TimeoutMs = 15000;
        private readonly List<T> _items = new List<T>();

        public void add(T item) {
            // The list is its own lock; PulseAll wakes every thread blocked in wait, so each can
            // recheck its own condition.
            lock (_items) {
                _items.Add(item);
                Monitor.PulseAll(_items);
            }
        }

        public List<T> all(Func<T, bool> match = null) {
            lock (_items) {
                // FindAll builds a new list, so callers get a copy they can read after the lock is
                // released; a null match returns every item.
                return _items.FindAll(i => match == null || match(i));
            }
        }

        /** Waits until count items match and returns the last of them. */
        public T wait(Func<T, bool> match, int count = 1) {
            // The deadline is fixed once, so wakeups for items that don't match never stretch the
            // total wait.
            DateTime end = DateTime.UtcNow.AddMilliseconds(TimeoutMs);
            lock (_items) {
                while (true) {
                    // Unlike in all, match is called directly here and must not be null.
                    List<T> found = _items.FindAll(i => match(i));
                    if (found.Count >= count) {
                        // Items stay in arrival order, so this is the count-th match: with matches
                        // a, b, c, d and count 3, c is returned.
                        return found[count - 1];
                    }
                    // Time left before the deadline; once it is zero or less, the assert fails the
                    // test instead of waiting again.
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    Assert.True(left > 0, "timed out waiting for " + typeof(T).Name);
                    // Monitor.Wait releases the lock while blocked, which lets add run, and takes
                    // the lock back before the loop rechecks.
                    Monitor.Wait(_items, left);
                }
            }
        }
    }

    /** The stand-in server, started in-process on a free port of 127.0.0.1. */
    public sealed class StandIn : IDisposable {
        public const string Host = "127.0.0.1";
        public readonly ApiServer server;
        public readonly int port;
        /** What the server printed. */
        public readonly Arrivals<string> printed = new Arrivals<string>();

        public StandIn(Action<ApiServer> configure = null, int port = 0) {
            server = new ApiServer();
            // The print hook is attached before configure runs, and both happen before start, so
            // any settings made by configure are in place when the server begins listening.
            server.print = printed.add;
            configure?.Invoke(server);
            // start returns the port actually bound, so with the default 0 the tests read the
            // chosen port from here.
            this.port = server.start(port);
        }

        public MiroRia open(string user = "TestUser", string pass = "TestPassword") {
            // A failed login makes this throw, with the result's name in the message.
            return MiroRia.open(user, pass, Host, port);
        }

        public void Dispose() {
            server.stop();
        }
    }

    /** Records every callback of a client as (name, argument). */
    public class Recorder : MFHandler, MFAdminHandler, MFMarketMakerHandler {
        /// <summary>
        /// Each entry is a callback's name and its argument, kept in the order the callbacks
        /// arrived.
        /// </summary>
        public readonly Arrivals<KeyValuePair<string, object>> events = new Arrivals<KeyValuePair<string, object>>();
        /** Called on the dispatch thread after each callback is recorded. */
        public Action<string, object> then = (name, arg) => { };

        private void add(string name, object arg) {
            events.add(new KeyValuePair<string, object>(name, arg));
            // then runs after the entry is stored, so a callback that stops the client does so
            // with its own event already visible to waiters.
            then(name, arg);
        }

        public T wait<T>(string name, Func<T, bool> match = null, int count = 1) {
            // Entries are filtered by name before the cast, so T only has to fit that callback's
            // argument; for onBatchComplete the boxed int unboxes to int.
            return (T)events.wait(e => e.Key == name && (match == null || match((T)e.Value)), count).Value;
        }

        public List<T> all<T>(string name) {
            // Every entry with that name, in arrival order, cast to T.
            return events.all(e => e.Key == name).ConvertAll(e => (T)e.Value);
        }

        /// <summary>
        /// The client kinds share callback names, so a wait on a name matches whichever client this
        /// Recorder serves; lifecycle callbacks record the client itself, the others their payload.
        /// </summary>
        public void onStart(MiroRia client) { add("onStart", client); }
        public void onStop(MiroRia client) { add("onStop", client); }
        public void onDisconnect(MiroRia client) { add("onDisconnect", client); }
        public void onConnect(MiroRia client) { add("onConnect", client); }
        public void onHeartbeat(Heartbeat heartbeat, MiroRia client) { add("onHeartbeat", heartbeat); }
        public void onSubscriptionEvent(SubscriptionEvent subscriptionEvent, MiroRia client) { add("onSubscriptionEvent", subscriptionEvent); }
        public void onMarketData(MarketView marketData, MiroRia client) { add("onMarketData", marketData); }
        public void onEventReport(EventReport eventReport, MiroRia client) { add("onEventReport", eventReport); }
        public void onDateRollover(DateRollover dateRollover, MiroRia client) { add("onDateRollover", dateRollover); }
        public void onBatchComplete(int batchDefID, MiroRia client) { add("onBatchComplete", batchDefID); }
        public void onOrderReceived(OrderReceived orderReceived, MiroRia client) { add("onOrderReceived", orderReceived); }
        public void onOrderRejected(OrderRejected orderRejected, MiroRia client) { add("onOrderRejected", orderRejected); }
        public void onOrderSubmitted(OrderSubmitted orderSubmitted, MiroRia client) { add("onOrderSubmitted", orderSubmitted); }
        public void onOrderCanceled(OrderCanceled orderCanceled, MiroRia client) { add("onOrderCanceled", orderCanceled); }
        public void onOrderCancelRejected(OrderCancelRejected orderCancelRejected, MiroRia client) { add("onOrderCancelRejected", orderCancelRejected); }
        public void onTradeCapture(TradeCapture tradeCapture, MiroRia client) { add("onTradeCapture", tradeCapture); }
        public void onOrderDone(OrderDone orderDone, MiroRia client) { add("onOrderDone", orderDone); }
        public void onDropCopy(DropCopy dropCopy, MiroRia client) { add("onDropCopy", dropCopy); }
        public void onReplayDone(ReplayDone replayDone, MiroRia client) { add("onReplayDone", replayDone); }

        public void onStart(MFAdmin admin) { add("onStart", admin); }
        public void onStop(MFAdmin admin) { add("onStop", admin); }
        public void onDisconnect(MFAdmin admin) { add("onDisconnect", admin); }
        public void onConnect(MFAdmin admin) { add("onConnect", admin); }
        public void onHeartbeat(Heartbeat heartbeat, MFAdmin admin) { add("onHeartbeat", heartbeat); }
        public void onSubscriptionEvent(SubscriptionEvent subscriptionEvent, MFAdmin admin) { add("onSubscriptionEvent", subscriptionEvent); }
        public void onMarketData(MarketView marketData, MFAdmin admin) { add("onMarketData", marketData); }
        public void onEventReport(EventReport eventReport, MFAdmin admin) { add("onEventReport", eventReport); }
        public void onDateRollover(DateRollover dateRollover, MFAdmin admin) { add("onDateRollover", dateRollover); }
        public void onBatchComplete(int batchDefID, MFAdmin admin) { add("onBatchComplete", batchDefID); }
        public void onOrderReceived(OrderReceived orderReceived, MFAdmin admin) { add("onOrderReceived", orderReceived); }
        public void onOrderRejected(OrderRejected orderRejected, MFAdmin admin) { add("onOrderRejected", orderRejected); }
        public void onOrderSubmitted(OrderSubmitted orderSubmitted, MFAdmin admin) { add("onOrderSubmitted", orderSubmitted); }
        public void onOrderCanceled(OrderCanceled orderCanceled, MFAdmin admin) { add("onOrderCanceled", orderCanceled); }
        public void onOrderCancelRejected(OrderCancelRejected orderCancelRejected, MFAdmin admin) { add("onOrderCancelRejected", orderCancelRejected); }
        public void onTradeCapture(TradeCapture tradeCapture, MFAdmin admin) { add("onTradeCapture", tradeCapture); }
        public void onOrderDone(OrderDone orderDone, MFAdmin admin) { add("onOrderDone", orderDone); }
        public void onDropCopy(DropCopy dropCopy, MFAdmin admin) { add("onDropCopy", dropCopy); }
        public void onReplayDone(ReplayDone replayDone, MFAdmin admin) { add("onReplayDone", replayDone); }
        public void onLockResponse(LockResponse lockResponse, MFAdmin admin) { add("onLockResponse", lockResponse); }
        /// <summary>
        /// Lock and risk responses come only through the admin callbacks.
        /// </summary>
        public void onRiskResponse(RiskResponse riskResponse, MFAdmin admin) { add("onRiskResponse", riskResponse); }

        public void onStart(MFMarketMaker maker) { add("onStart", maker); }
        public void onStop(MFMarketMaker maker) { add("onStop", maker); }
        public void onDisconnect(MFMarketMaker maker) { add("onDisconnect", maker); }
        public void onConnect(MFMarketMaker maker) { add("onConnect", maker); }
        public void onHeartbeat(Heartbeat heartbeat, MFMarketMaker maker) { add("onHeartbeat", heartbeat); }
        public void onEventReport(EventReport eventReport, MFMarketMaker maker) { add("onEventReport", eventReport); }
        public void onSubscriptionEvent(SubscriptionEvent subscriptionEvent, MFMarketMaker maker) { add("onSubscriptionEvent", subscriptionEvent); }
        /// <summary>
        /// Quote requests, mass-quote acks, new orders, timeouts and trade-capture acks come only
        /// through the market maker callbacks.
        /// </summary>
        public void onQuoteRequest(QuoteRequest quoteRequest, MFMarketMaker maker) { add("onQuoteRequest", quoteRequest); }
        public void onMassQuoteAck(MassQuoteAck massQuoteAck, MFMarketMaker maker) { add("onMassQuoteAck", massQuoteAck); }
        public void onNewOrder(NewOrder newOrder, MFMarketMaker maker) { add("onNewOrder", newOrder); }
        public void onOrderTimeout(OrderTimeout orderTimeout, MFMarketMaker maker) { add("onOrderTimeout", orderTimeout); }
        public void onTradeCaptureAck(TradeCaptureAck tradeCaptureAck, MFMarketMaker maker) { add("onTradeCaptureAck", tradeCaptureAck); }
        public void onDropCopy(DropCopy dropCopy, MFMarketMaker maker) { add("onDropCopy", dropCopy); }
        public void onReplayDone(ReplayDone replayDone, MFMarketMaker maker) { add("onReplayDone", replayDone); }
    }

    /** A client's run(handler) on its own thread, stopped and joined on Dispose. */
    public sealed class Running : IDisposable {
        private readonly MFBaseClient _client;
        private readonly Thread _thread;
        /// <summary>
        /// NOT_IMPLEMENTED means run has not returned yet; the worker thread overwrites it with
        /// run's result.
        /// </summary>
        public APIResult result = APIResult.NOT_IMPLEMENTED;

        public Running(MFBaseClient client, Recorder handler, Func<APIResult> run) {
            _client = client;
            // A background thread doesn't keep the process alive if a test ends without joining
            // it.
            _thread = new Thread(() => result = run()) { IsBackground = true };
            _thread.Start();
            // Blocks until the handler has recorded an onStart; a Recorder that already holds one
            // from an earlier run lets this return at once.
            handler.wait<object>("onStart");
        }

        /// <summary>
        /// One overload per client kind, each calling the run overload for that kind's handler
        /// interface.
        /// </summary>
        public static Running of(MiroRia c, Recorder h) { return new Running(c, h, () => c.run(h)); }
        public static Running of(MFAdmin c, Recorder h) { return new Running(c, h, () => c.run(h)); }
        public static Running of(MFMarketMaker c, Recorder h) { return new Running(c, h, () => c.run(h)); }

        /** Waits for run to return. */
        public APIResult join() {
            // Fails the test if the run thread hasn't finished within the time limit.
            Assert.True(_thread.Join(Arrivals<object>.TimeoutMs), "run did not return");
            return result;
        }

        public void Dispose() {
            // The order matters: close returns IS_RUNNING while run is active, so the loop is
            // stopped and joined before the client is closed.
            _client.stop();
            join();
            _client.close();
        }
    }
}
